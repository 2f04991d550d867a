/*
 * Checks that the host reaches add-in objects through the managed wrappers that
 * `MapOfManagedWrapperCreators` builds. Each test wraps a substitute for a public interface into
 * the matching native `*Base` interface. It calls the wrapper with proxy types, and checks two
 * things: that the add-in received public objects around those same proxies, and that its answers
 * came back as the proxies they wrap. Further tests cover how lists, sets and maps convert when
 * entries are null, unmapped or repeated. One test shows that `GetObject` unwraps an element that
 * is itself a native proxy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Steel;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.DB.Steel;
using Autodesk.Revit.Proxy.DB.Structure;
using Autodesk.Revit.Proxy.UI;
using Autodesk.Revit.UI;
using NSubstitute;
using Xunit;

namespace SteelApi.Tests
{
  /// <summary>
  /// The host calls an add-in through the wrapper that the module made for it.
  /// </summary>
  public class HostCallsAddInTests
  {
    /// <summary>
    /// The cast fails with `InvalidCastException` if the created wrapper does not implement `T`.
    /// </summary>
    private static T WrapperFor<T>(object addIn, Type interfaceType)
    {
      return (T)MapOfManagedWrapperCreators.createManagedWrapper(addIn, interfaceType);
    }

    // A native id whose type the host has not mapped to a public type.
    private class UnmappedIdProxy : ElementIdProxy
    {
      /// <summary>
      /// Used below to show that an unmapped native id converts to a null public id.
      /// </summary>
      public UnmappedIdProxy(long value) : base(value) { }
    }

    [Fact]
    public void HostCallsAnAddInSteelElement()
    {
      ISteelElement addIn = Substitute.For<ISteelElement>();
      // The host side sees only the native interface; every call below goes through the created
      // wrapper.
      ISteelElementBase host = WrapperFor<ISteelElementBase>(addIn, typeof(ISteelElement));

      TransformProxy transform = new TransformProxy();
      addIn.TransformBy(null, null).ReturnsForAnyArgs(true);
      Assert.True(host.TransformBy(new ElementIdProxy(7), transform));
      object[] args = Calls.Args(addIn, "TransformBy");
      // The proxy id 7 must arrive as a public `ElementId` with the same value.
      Assert.Equal(7, ((ElementId)args[0]).Value);
      Assert.Same(transform, ((Transform)args[1]).getProxy());

      GeometryObject[] geometry = { new GeometryObject(new GeometryObjectProxy()), new GeometryObject(new GeometryObjectProxy()), new GeometryObject(new GeometryObjectProxy()) };
      // The three out lists are written at indexes 0 to 1 to 2, in the order fine, medium, coarse.
      // Each holds one distinct object, so a swapped level fails its `Assert.Same`.
      addIn.GetGraphics(out _, out _, out _).ReturnsForAnyArgs(c =>
      {
        c[0] = new List<GeometryObject> { geometry[0] };
        c[1] = new List<GeometryObject> { geometry[1] };
        c[2] = new List<GeometryObject> { geometry[2] };
        return true;
      });
      Assert.True(host.GetGraphics(out IList<GeometryObjectProxy> fine, out IList<GeometryObjectProxy> medium, out IList<GeometryObjectProxy> coarse));
      Assert.Same(geometry[0].getProxy(), Assert.Single(fine));
      Assert.Same(geometry[1].getProxy(), Assert.Single(medium));
      Assert.Same(geometry[2].getProxy(), Assert.Single(coarse));

      Guid subelement = Guid.NewGuid(), parent = Guid.NewGuid();
      addIn.WhenForAnyArgs(x => x.GetSubelementsIds(out _, out _, out _)).Do(c =>
      {
        c[0] = new List<Guid> { subelement };
        c[1] = new List<int> { 5 };
        c[2] = new List<Guid> { parent };
      });
      host.GetSubelementsIds(out IList<Guid> subelementsIds, out IList<int> subelementsKeys, out IList<Guid> directParentIds);
      Assert.Equal(new[] { subelement }, subelementsIds);
      Assert.Equal(new[] { 5 }, subelementsKeys);
      Assert.Equal(new[] { parent }, directParentIds);

      ParameterValue value = new ParameterValue(new ParameterValueProxy());
      // The converted id is a new object, so the match is by `Value` 9 rather than by instance.
      addIn.GetParameterValue(Arg.Is<ElementId>(id => id.Value == 9)).Returns(value);
      Assert.Same(value.getProxy(), host.GetParameterValue(new ElementIdProxy(9)));

      // An `XYZ` of (1, 2, 3) must come back to the host as an `XYZProxy` with the same
      // coordinates.
      addIn.GetNormal(out _).ReturnsForAnyArgs(c => { c[0] = new XYZ(1, 2, 3); return true; });
      Assert.True(host.GetNormal(out XYZProxy normal));
      Assert.Equal((1.0, 2.0, 3.0), (normal.X, normal.Y, normal.Z));

      addIn.WhenForAnyArgs(x => x.ListParams(out _)).Do(c => c[0] = new List<ElementId> { new ElementId(3), new ElementId(4) });
      host.ListParams(out IList<ElementIdProxy> paramIds);
      Assert.Equal(new long[] { 3, 4 }, paramIds.Select(id => id.Value));

      addIn.GetObjectType().Returns(GeomObjectType.Bolt);
      // The host receives the proxy enum, which is cast back to compare with `Bolt`.
      Assert.Equal(GeomObjectType.Bolt, (GeomObjectType)host.GetObjectType());

      SteelInputMemberInfo member = new SteelInputMemberInfo(new ElementId(8), Guid.NewGuid());
      addIn.WhenForAnyArgs(x => x.GetConnectedElements(out _)).Do(c => c[0] = new List<SteelInputMemberInfo> { member });
      host.GetConnectedElements(out IList<SteelInputMemberInfoProxy> members);
      Assert.Same(member.getProxy(), Assert.Single(members));
    }

    [Fact]
    public void HostCallsAnAddInSteelModelCallback()
    {
      ISteelModelCallback addIn = Substitute.For<ISteelModelCallback>();
      ISteelModelCallbackBase host = WrapperFor<ISteelModelCallbackBase>(addIn, typeof(ISteelModelCallback));
      DocumentProxy doc = new DocumentProxy();
      Guid guid = Guid.NewGuid();

      ISteelElement element = Substitute.For<ISteelElement>();
      addIn.GetObject(null, guid).ReturnsForAnyArgs(element);
      // The host receives an `ISteelElementManagedWrapper` around the exact element the add-in
      // returned.
      Assert.Same(element, ((ISteelElementManagedWrapper)host.GetObject(doc, guid)).getManagedISteelElement());
      object[] args = Calls.Args(addIn, "GetObject");
      // The `Document` given to the add-in wraps the host's own `DocumentProxy`.
      Assert.Same(doc, ((Document)args[0]).getProxy());
      Assert.Equal(guid, args[1]);

      host.OnCopyElements(doc, new HashSet<ElementIdProxy> { new ElementIdProxy(1), new ElementIdProxy(2) }, guid);
      args = Calls.Args(addIn, "OnCopyElements");
      Assert.Equal(new long[] { 1, 2 }, ((ISet<ElementId>)args[1]).Select(id => id.Value).OrderBy(v => v));
      Assert.Equal(guid, args[2]);

      host.OnPasteElements(doc, guid, new Dictionary<ElementIdProxy, ElementIdProxy> { { new ElementIdProxy(1), new ElementIdProxy(10) } });
      // The fresh `ElementId(1)` finds the entry only if the converted map matches keys by value.
      Assert.Equal(10, ((IDictionary<ElementId, ElementId>)Calls.Args(addIn, "OnPasteElements")[2])[new ElementId(1)].Value);

      Dictionary<Guid, Guid> guidMap = new Dictionary<Guid, Guid> { { guid, Guid.Empty } };
      host.OnReplaceDummyParents(doc, new ElementIdProxy(5), true, guidMap);
      args = Calls.Args(addIn, "OnReplaceDummyParents");
      Assert.Equal(5, ((ElementId)args[1]).Value);
      Assert.True((bool)args[2]);
      Assert.Equal(guidMap, (IDictionary<Guid, Guid>)args[3]);

      CurveLoopProxy loop = new CurveLoopProxy();
      SteelInputMemberInfoProxy parent = new SteelInputMemberInfoProxy(new ElementIdProxy(3), guid);
      // This is the seven-argument overload with curve loops; its out id is at index 6.
      addIn.CreateExternalElement(null, null, default, (IList<CurveLoop>)null, null, null, out _).ReturnsForAnyArgs(c => { c[6] = 12; return true; });
      Assert.True(host.CreateExternalElement(doc, new ElementIdProxy(4), GeomObjectType.Plate, new List<CurveLoopProxy> { loop }, new List<SteelInputMemberInfoProxy> { parent }, new XYZProxy(0, 0, 1), out int subelementId));
      Assert.Equal(12, subelementId);
      args = Calls.Args(addIn, "CreateExternalElement", 7);
      Assert.Equal(4, ((ElementId)args[1]).Value);
      // On the add-in side the enum arrives as `GeomObjectType` itself, so no cast is needed.
      Assert.Equal(GeomObjectType.Plate, args[2]);
      Assert.Same(loop, ((IList<CurveLoop>)args[3]).Single().getProxy());
      Assert.Same(parent, ((IList<SteelInputMemberInfo>)args[4]).Single().getProxy());
      Assert.Equal(1, ((XYZ)args[5]).Z);

      SteelInputMemberInfo rejected = new SteelInputMemberInfo(new ElementId(6), guid);
      // The out values are written at indexes 5 to 9: data pointer, size, hash, unique id, and
      // rejected members.
      addIn.CreateUserConnectionTemplate(null, null, null, null, false, out _, out _, out _, out _, out _).ReturnsForAnyArgs(c =>
      {
        c[5] = new IntPtr(99);
        c[6] = 4;
        c[7] = guid;
        c[8] = Guid.Empty;
        c[9] = new List<SteelInputMemberInfo> { rejected };
        return true;
      });
      Assert.True(host.CreateUserConnectionTemplate(doc, new ElementIdProxy(2), new List<SteelInputMemberInfoProxy> { parent }, new List<SteelInputMemberInfoProxy>(), true,
        out IntPtr templateData, out int templateDataSize, out Guid templateHash, out Guid templateUniqueId, out IList<SteelInputMemberInfoProxy> rejectedComponents));
      Assert.Equal((new IntPtr(99), 4, guid, Guid.Empty), (templateData, templateDataSize, templateHash, templateUniqueId));
      Assert.Same(rejected.getProxy(), Assert.Single(rejectedComponents));
      args = Calls.Args(addIn, "CreateUserConnectionTemplate");
      Assert.Equal(2, ((ElementId)args[1]).Value);
      Assert.Same(parent, ((IList<SteelInputMemberInfo>)args[2]).Single().getProxy());
      // An empty host list must reach the add-in as an empty list, not null.
      Assert.Empty((IList<SteelInputMemberInfo>)args[3]);
      Assert.True((bool)args[4]);

      addIn.AddFabricationData(null, null).ReturnsForAnyArgs(new List<ElementId> { new ElementId(20) });
      Assert.Equal(20, host.AddFabricationData(doc, new List<ElementIdProxy> { new ElementIdProxy(1) }).Single().Value);
      Assert.Equal(1, ((IList<ElementId>)Calls.Args(addIn, "AddFabricationData")[1]).Single().Value);

      addIn.WhenForAnyArgs(x => x.GetElementsToCheckout(null, out _)).Do(c => c[1] = new HashSet<ElementId> { new ElementId(30) });
      host.GetElementsToCheckout(doc, out ISet<ElementIdProxy> checkout);
      Assert.Equal(30, Assert.Single(checkout).Value);

      addIn.WhenForAnyArgs(x => x.GetSubelementInfo(null, guid, out _, out _)).Do(c => { c[2] = new ElementId(40); c[3] = 2; });
      host.GetSubelementInfo(doc, guid, out ElementIdProxy parentId, out int subelementKey);
      Assert.Equal((40L, 2), (parentId.Value, subelementKey));
      // The guid has no proxy form and must reach the add-in unchanged.
      Assert.Equal(guid, Calls.Args(addIn, "GetSubelementInfo")[1]);
    }

    [Fact]
    public void HostCallsAnAddInSteelModelLibrary()
    {
      ISteelModelLibrary addIn = Substitute.For<ISteelModelLibrary>();
      ISteelModelLibraryBase host = WrapperFor<ISteelModelLibraryBase>(addIn, typeof(ISteelModelLibrary));
      DocumentProxy doc = new DocumentProxy();
      List<Guid> uids = new List<Guid> { Guid.NewGuid(), Guid.NewGuid() };

      // Each uid's string is built from argument index 2, so matching strings show that the list
      // crossed whole and in order.
      addIn.GetKeys(default, null, null).ReturnsForAnyArgs(c => ((IList<Guid>)c[2]).Select(uid => uid.ToString()).ToList());
      Assert.Equal(uids.Select(uid => uid.ToString()), host.GetKeys(SteelElementParamType.ParamBoltGrade, doc, uids));
      object[] args = Calls.Args(addIn, "GetKeys");
      Assert.Equal(SteelElementParamType.ParamBoltGrade, args[0]);
      Assert.Same(doc, ((Document)args[1]).getProxy());

      addIn.GetIntKeys(default, null, null).ReturnsForAnyArgs(c => new List<int> { ((IList<Guid>)c[2]).Count });
      Assert.Equal(new[] { 2 }, host.GetIntKeys(SteelElementParamType.ParamCoating, doc, uids));
      // The param type must arrive as the public enum value it was given.
      Assert.Equal(SteelElementParamType.ParamCoating, Calls.Args(addIn, "GetIntKeys")[0]);

      addIn.GetParamDescription(SteelElementParamType.ParamMaterial, 3).Returns("by number");
      addIn.GetParamDescription(SteelElementParamType.ParamMaterial, "S235").Returns("by name");
      Assert.Equal("by number", host.GetParamDescription(SteelElementParamType.ParamMaterial, 3));
      Assert.Equal("by name", host.GetParamDescription(SteelElementParamType.ParamMaterial, "S235"));
    }

    [Fact]
    public void HostCallsAnAddInFramingProfileServer()
    {
      IFramingProfileServer addIn = Substitute.For<IFramingProfileServer>();
      addIn.FramingProfileUpdate(null).ReturnsForAnyArgs(true);
      FramingProfileServiceDataProxy data = new FramingProfileServiceDataProxy();

      // The service data proxy must reach the add-in wrapped in a public
      // `FramingProfileServiceData` around the same proxy.
      Assert.True(WrapperFor<IFramingProfileServerBase>(addIn, typeof(IFramingProfileServer)).FramingProfileUpdate(data));
      Assert.Same(data, ((FramingProfileServiceData)Calls.Args(addIn, "FramingProfileUpdate")[0]).getProxy());
    }

    [Fact]
    public void HostCallsAnAddInModifyConnectionParametersServer()
    {
      IModifyConnectionParametersServer addIn = Substitute.For<IModifyConnectionParametersServer>();
      addIn.ModifyConnectionParameters(null).ReturnsForAnyArgs(true);
      ModifyConnectionParametersServiceDataProxy data = new ModifyConnectionParametersServiceDataProxy();

      // This follows the same pattern for connection-parameter service data.
      Assert.True(WrapperFor<IModifyConnectionParametersServerBase>(addIn, typeof(IModifyConnectionParametersServer)).ModifyConnectionParameters(data));
      Assert.Same(data, ((ModifyConnectionParametersServiceData)Calls.Args(addIn, "ModifyConnectionParameters")[0]).getProxy());
    }

    [Fact]
    public void HostCallsAnAddInModelessUI()
    {
      IModelessUI addIn = Substitute.For<IModelessUI>();
      IModelessUIBase host = WrapperFor<IModelessUIBase>(addIn, typeof(IModelessUI));

      // Each host call must reach only its own add-in method, exactly once.
      host.SelectionChanged();
      addIn.Received(1).SelectionChanged();
      addIn.DidNotReceive().AccessGranted();
      host.AccessGranted();
      addIn.Received(1).AccessGranted();
    }

    [Fact]
    public void ListsKeepOrderCountAndNullEntries()
    {
      ISteelModelCallback addIn = Substitute.For<ISteelModelCallback>();
      ISteelModelCallbackBase host = WrapperFor<ISteelModelCallbackBase>(addIn, typeof(ISteelModelCallback));
      // The returned list starts with null, which must come back to the host as null.
      addIn.AddFabricationData(null, null).ReturnsForAnyArgs(new List<ElementId> { null, new ElementId(5) });

      // This host list has four entries: a mapped id, a null, an unmapped id and another mapped
      // id.
      IList<ElementIdProxy> result = host.AddFabricationData(new DocumentProxy(), new List<ElementIdProxy> { new ElementIdProxy(3), null, new UnmappedIdProxy(2), new ElementIdProxy(1) });

      // Count and order are kept: 3, null, null, 1. Both the null entry and the unmapped id become
      // null.
      Assert.Equal(new long?[] { 3, null, null, 1 }, ((IList<ElementId>)Calls.Args(addIn, "AddFabricationData")[1]).Select(id => id?.Value));
      Assert.Equal(new long?[] { null, 5 }, result.Select(id => id?.Value));
    }

    [Fact]
    public void SetsCollapseEqualIdsAndMapsRejectNullOrRepeatedKeys()
    {
      ISteelModelCallback addIn = Substitute.For<ISteelModelCallback>();
      ISteelModelCallbackBase host = WrapperFor<ISteelModelCallbackBase>(addIn, typeof(ISteelModelCallback));
      DocumentProxy doc = new DocumentProxy();

      // Two native ids that the host keeps apart but that convert to equal public ids.
      host.OnCopyElements(doc, new HashSet<ElementIdProxy>(ReferenceEqualityComparer.Instance) { new ElementIdProxy(4), new ElementIdProxy(4) }, Guid.Empty);
      Assert.Equal(4, Assert.Single((ISet<ElementId>)Calls.Args(addIn, "OnCopyElements")[1]).Value);

      // An unmapped key converts to null, and the conversion fails with `ArgumentNullException`.
      Assert.Throws<ArgumentNullException>(() => host.OnPasteElements(doc, Guid.Empty, new Dictionary<ElementIdProxy, ElementIdProxy> { { new UnmappedIdProxy(1), new ElementIdProxy(2) } }));
      // Two distinct proxy keys both convert to id 4, so building the public map fails with
      // `ArgumentException`.
      Dictionary<ElementIdProxy, ElementIdProxy> repeated = new Dictionary<ElementIdProxy, ElementIdProxy>(ReferenceEqualityComparer.Instance) { { new ElementIdProxy(4), new ElementIdProxy(1) }, { new ElementIdProxy(4), new ElementIdProxy(2) } };
      Assert.Throws<ArgumentException>(() => host.OnPasteElements(doc, Guid.Empty, repeated));
      // Both failures happen during conversion, so the add-in's `OnPasteElements` is never
      // reached.
      addIn.DidNotReceiveWithAnyArgs().OnPasteElements(null, Guid.Empty, null);
    }

    [Fact]
    public void GetObjectHandsBackANativeElementUnwrapped()
    {
      ISteelModelCallback addIn = Substitute.For<ISteelModelCallback>();
      ISteelModelCallbackBase host = WrapperFor<ISteelModelCallbackBase>(addIn, typeof(ISteelModelCallback));
      ISteelElementNativeWrapper nativeElement = new ISteelElementNativeWrapper(Substitute.For<ISteelElementBase>());
      // The add-in returns a public proxy that already wraps a native element.
      addIn.GetObject(null, Guid.Empty).ReturnsForAnyArgs(new ISteelElementProxy(nativeElement));

      // The host gets back that native wrapper itself, not a managed wrapper around the proxy.
      Assert.Same(nativeElement, host.GetObject(new DocumentProxy(), Guid.Empty));
    }
  }
}
