using System;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Steel;
using Autodesk.Revit.Proxy.DB.Steel;
using Xunit;

// The module's registries are shared by the whole process; tests that change them run alone.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SteelApi.Tests
{
  public class PublicObjectTests
  {
    // An add-in makes a SteelInputMemberInfo from an id and a guid, and copies it.
    [Fact]
    public void SteelInputMemberInfoAndItsCopyHaveTheirOwnNativeRecords()
    {
      Guid guid = Guid.NewGuid();
      SteelInputMemberInfo info = new SteelInputMemberInfo(new ElementId(42), guid);
      SteelInputMemberInfo copy = new SteelInputMemberInfo(info);

      Assert.NotSame(info.getProxy(), copy.getProxy());
      foreach (SteelInputMemberInfoProxy record in new[] { info.getProxy(), copy.getProxy() })
      {
        Assert.Equal(42, record.ElemId.Value);
        Assert.Equal(guid, record.Guid);
      }

      info.Dispose();
      Assert.False(info.IsValidObject);
      Assert.True(copy.IsValidObject);
    }

    // An add-in makes a SteelProxyElement.
    [Fact]
    public void SteelProxyElementIsBackedByANewNativeSteelProxyElement()
    {
      SteelProxyElement first = new SteelProxyElement();
      SteelProxyElement second = new SteelProxyElement();

      Assert.IsType<SteelProxyElementProxy>(first.getProxyAsSteelProxyElementProxy());
      Assert.NotSame(first.getProxy(), second.getProxy());
    }
  }
}
