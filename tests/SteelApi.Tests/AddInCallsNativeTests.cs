/*
 * Checks that an add-in reaches native steel objects through public interfaces. In each test, a
 * substitute for a native `*Base` interface sits inside its native wrapper. `Module1`, or a
 * directly built proxy, turns that wrapper into the public interface an add-in would see. Calls
 * made on the public object must reach the substitute with public types turned into their proxies,
 * and the substitute's answers must come back as public objects around the same proxies. Arguments
 * are read back through `Calls.Args`, which returns the last matching received call. Other tests
 * cover disposal, identity round trips between public objects and native wrappers, and null values
 * crossing from the native side.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Steel;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.DB.Steel;
using Autodesk.Revit.Proxy.UI;
using Autodesk.Revit.UI;
using NSubstitute;
using Xunit;

namespace SteelApi.Tests
{
  /// <summary>
  /// An add-in calls a native implementation through the module's proxy.
  /// </summary>
  public class AddInCallsNativeTests
  {
    /// <summary>
    /// Walks every checked `ISteelElement` member in turn, and all sections share one native
    /// substitute. Each section arranges a return value first, then calls the public element, then
    /// inspects the native call.
    /// </summary>
    [Fact]
    public void AddInCallsANativeSteelElement()
    {
      ISteelElementBase native = Substitute.For<ISteelElementBase>();
      ISteelElementNativeWrapper wrapper = new ISteelElementNativeWrapper(native);
      ISteelElement element = null;
      // `element` starts as null and is filled through the ref parameter from the wrapper; every
      // later call in the test goes through it.
      Module1.ISteelElement_ConvertNativeToProxy_IfNecessary(wrapper, ref element);

      // The `Transform` is built around its own proxy, so `Assert.Same` below can prove that this
      // exact proxy, not a copy, reached the native side.
      Transform transform = new Transform(new TransformProxy());
      // `ReturnsForAnyArgs` ignores the null placeholders, so any `TransformBy` call returns true.
      native.TransformBy(null, null).ReturnsForAnyArgs(true);
      Assert.True(element.TransformBy(new ElementId(7), transform));
      object[] args = Calls.Args(native, "TransformBy");
      // The public id 7 arrives as an `ElementIdProxy` carrying the same value.
      Assert.Equal(7, ((ElementIdProxy)args[0]).Value);
      Assert.Same(transform.getProxy(), args[1]);

      GeometryObjectProxy[] geometry = { new GeometryObjectProxy(), new GeometryObjectProxy(), new GeometryObjectProxy() };
      // The three out lists are written through call-info indexes 0, 1 and 2, in the order fine,
      // medium, coarse. Each list holds one distinct proxy, so a swapped level would fail the
      // matching `Assert.Same` below.
      native.GetGraphics(out _, out _, out _).ReturnsForAnyArgs(c =>
      {
        c[0] = new List<GeometryObjectProxy> { geometry[0] };
        c[1] = new List<GeometryObjectProxy> { geometry[1] };
        c[2] = new List<GeometryObjectProxy> { geometry[2] };
        return true;
      });
      Assert.True(element.GetGraphics(out IList<GeometryObject> fine, out IList<GeometryObject> medium, out IList<GeometryObject> coarse));
      Assert.Same(geometry[0], Assert.Single(fine).getProxy());
      Assert.Same(geometry[1], Assert.Single(medium).getProxy());
      Assert.Same(geometry[2], Assert.Single(coarse).getProxy());

      Guid modifier = Guid.NewGuid(), parent = Guid.NewGuid();
      // Only the argument `true` is configured here. The assertion therefore also shows that the
      // flag is passed through unchanged.
      native.GetModifiers(true).Returns(new List<Guid> { modifier });
      Assert.Equal(new[] { modifier }, element.GetModifiers(true));

      // `GetSubelementsIds` returns nothing, so `WhenForAnyArgs`…`Do` is used to fill its out
      // parameters instead of a return value.
      native.WhenForAnyArgs(x => x.GetSubelementsIds(out _, out _, out _)).Do(c =>
      {
        c[0] = new List<Guid> { modifier };
        c[1] = new List<int> { 5 };
        c[2] = new List<Guid> { parent };
      });
      element.GetSubelementsIds(out IList<Guid> subelementsIds, out IList<int> subelementsKeys, out IList<Guid> directParentIds);
      Assert.Equal(new[] { modifier }, subelementsIds);
      Assert.Equal(new[] { 5 }, subelementsKeys);
      Assert.Equal(new[] { parent }, directParentIds);

      // The driver id comes back as a public id with the same value, 11.
      native.GetDriverId().Returns(new ElementIdProxy(11));
      Assert.Equal(11, element.GetDriverId().Value);

      // As with the transform, the `ParameterValue` wraps its own proxy so identity can be checked
      // on the native side.
      ParameterValue value = new ParameterValue(new ParameterValueProxy());
      native.SetParameterValue(null, null).ReturnsForAnyArgs(true);
      Assert.True(element.SetParameterValue(new ElementId(9), value));
      args = Calls.Args(native, "SetParameterValue");
      Assert.Equal(9, ((ElementIdProxy)args[0]).Value);
      Assert.Same(value.getProxy(), args[1]);

      CurveLoopProxy loop = new CurveLoopProxy();
      native.GetCurveLoop().Returns(loop);
      Assert.Same(loop, element.GetCurveLoop().getProxy());

      // An `XYZProxy` of (1, 2, 3) must come out as an `XYZ` with the same three coordinates,
      // compared as one tuple.
      native.GetNormal(out _).ReturnsForAnyArgs(c => { c[0] = new XYZProxy(1, 2, 3); return true; });
      Assert.True(element.GetNormal(out XYZ normal));
      Assert.Equal((1.0, 2.0, 3.0), (normal.X, normal.Y, normal.Z));

      // Two proxy ids, 3 then 4, must reach the add-in as public ids in the same order.
      native.WhenForAnyArgs(x => x.ListAllParams(out _)).Do(c => c[0] = new List<ElementIdProxy> { new ElementIdProxy(3), new ElementIdProxy(4) });
      element.ListAllParams(out IList<ElementId> paramIds);
      Assert.Equal(new long[] { 3, 4 }, paramIds.Select(id => id.Value));

      // The enum crosses by casting between `GeomObjectType` and its proxy enum; `Weld` must
      // survive the round trip.
      native.GetObjectType().Returns((GeomObjectTypeProxy)GeomObjectType.Weld);
      Assert.Equal(GeomObjectType.Weld, element.GetObjectType());

      // The member info handed back must wrap this same proxy object, as checked by `Assert.Same`
      // below.
      SteelInputMemberInfoProxy member = new SteelInputMemberInfoProxy(new ElementIdProxy(8), parent);
      native.WhenForAnyArgs(x => x.GetConnectedElements(out _)).Do(c => c[0] = new List<SteelInputMemberInfoProxy> { member });
      element.GetConnectedElements(out IList<SteelInputMemberInfo> members);
      Assert.Same(member, Assert.Single(members).getProxy());

      ((IDisposable)element).Dispose();
      // Disposing the public element must reach the native wrapper and leave it invalid.
      Assert.False(wrapper.IsValidObject);
    }

    /// <summary>
    /// Drives each checked `ISteelModelCallback` member from the add-in side against one native
    /// substitute.
    /// </summary>
    [Fact]
    public void AddInCallsANativeSteelModelCallback()
    {
      ISteelModelCallbackBase native = Substitute.For<ISteelModelCallbackBase>();
      ISteelModelCallbackNativeWrapper wrapper = new ISteelModelCallbackNativeWrapper(native);
      ISteelModelCallback callback = null;
      Module1.ISteelModelCallback_ConvertNativeToProxy_IfNecessary(wrapper, ref callback);
      // `doc.getProxy()` is used below as an exact argument match, so a different proxy reaching
      // the native side would make those setups return defaults.
      Document doc = new Document(new DocumentProxy());
      Guid guid = Guid.NewGuid();

      ISteelElementNativeWrapper nativeElement = new ISteelElementNativeWrapper(Substitute.For<ISteelElementBase>());
      // Configured only for this exact document proxy and guid, so getting `nativeElement` back
      // also proves both arguments arrived unchanged.
      native.GetObject(doc.getProxy(), guid).Returns(nativeElement);
      // The result is an `ISteelElementProxy` over the very wrapper the native side returned, not
      // a new wrapper.
      Assert.Same(nativeElement, ((ISteelElementProxy)callback.GetObject(doc, guid)).getProxy());

      callback.OnCopyElements(doc, new HashSet<ElementId> { new ElementId(1), new ElementId(2) }, guid);
      object[] args = Calls.Args(native, "OnCopyElements");
      Assert.Same(doc.getProxy(), args[0]);
      // Set order is not part of the contract, so the converted ids are sorted before they are
      // compared with 1 and 2.
      Assert.Equal(new long[] { 1, 2 }, ((ISet<ElementIdProxy>)args[1]).Select(id => id.Value).OrderBy(v => v));
      Assert.Equal(guid, args[2]);

      callback.OnPasteElements(doc, guid, new Dictionary<ElementId, ElementId> { { new ElementId(1), new ElementId(10) } });
      // The lookup uses a fresh `ElementIdProxy(1)`, so it only finds the entry if the converted
      // dictionary matches keys by value.
      Assert.Equal(10, ((IDictionary<ElementIdProxy, ElementIdProxy>)Calls.Args(native, "OnPasteElements")[2])[new ElementIdProxy(1)].Value);

      // The guid map has no proxy type to convert to; the native side must receive equal contents.
      Dictionary<Guid, Guid> guidMap = new Dictionary<Guid, Guid> { { guid, Guid.Empty } };
      callback.OnReplaceDummyParents(doc, new ElementId(5), true, guidMap);
      args = Calls.Args(native, "OnReplaceDummyParents");
      Assert.Equal(5, ((ElementIdProxy)args[1]).Value);
      Assert.True((bool)args[2]);
      Assert.Equal(guidMap, (IDictionary<Guid, Guid>)args[3]);

      SteelInputMemberInfo parent = new SteelInputMemberInfo(new ElementId(3), guid);
      // `CreateExternalElement` has a six-argument overload and a seven-argument one. Casting null
      // to `IList<SteelInputMemberInfoProxy>` selects the six-argument one, whose out
      // `subelementId` is index 5.
      native.CreateExternalElement(null, null, default, (IList<SteelInputMemberInfoProxy>)null, null, out _).ReturnsForAnyArgs(c => { c[5] = 21; return true; });
      Assert.True(callback.CreateExternalElement(doc, new ElementId(4), GeomObjectType.Beam, new List<SteelInputMemberInfo> { parent }, new XYZ(1, 2, 3), out int subelementId));
      Assert.Equal(21, subelementId);
      // The count of 6 keeps `Calls.Args` from picking a call to the other overload.
      args = Calls.Args(native, "CreateExternalElement", 6);
      Assert.Equal(4, ((ElementIdProxy)args[1]).Value);
      Assert.Equal(GeomObjectType.Beam, (GeomObjectType)(GeomObjectTypeProxy)args[2]);
      Assert.Same(parent.getProxy(), ((IList<SteelInputMemberInfoProxy>)args[3]).Single());
      // The position `XYZ` (1, 2, 3) must arrive as an `XYZProxy`; its Z of 3 is the value
      // checked.
      Assert.Equal(3, ((XYZProxy)args[4]).Z);

      CurveLoop loop = new CurveLoop(new CurveLoopProxy());
      // This is the seven-argument overload that takes curve loops; its out id sits at index 6,
      // and 22 differs from the 21 above so the two results can't be confused.
      native.CreateExternalElement(null, null, default, (IList<CurveLoopProxy>)null, null, null, out _).ReturnsForAnyArgs(c => { c[6] = 22; return true; });
      Assert.True(callback.CreateExternalElement(doc, new ElementId(4), GeomObjectType.Plate, new List<CurveLoop> { loop }, new List<SteelInputMemberInfo> { parent }, new XYZ(0, 0, 1), out subelementId));
      Assert.Equal(22, subelementId);
      args = Calls.Args(native, "CreateExternalElement", 7);
      Assert.Equal(GeomObjectType.Plate, (GeomObjectType)(GeomObjectTypeProxy)args[2]);
      Assert.Same(loop.getProxy(), ((IList<CurveLoopProxy>)args[3]).Single());
      Assert.Same(parent.getProxy(), ((IList<SteelInputMemberInfoProxy>)args[4]).Single());
      Assert.Equal(1, ((XYZProxy)args[5]).Z);

      SteelInputMemberInfoProxy rejected = new SteelInputMemberInfoProxy(new ElementIdProxy(6), guid);
      // The five out parameters at indexes 5 to 9 are: template data pointer, size, hash, unique
      // id, and rejected members.
      native.CreateUserConnectionTemplate(null, null, null, null, false, out _, out _, out _, out _, out _).ReturnsForAnyArgs(c =>
      {
        c[5] = new IntPtr(99);
        c[6] = 4;
        c[7] = guid;
        c[8] = Guid.Empty;
        c[9] = new List<SteelInputMemberInfoProxy> { rejected };
        return true;
      });
      Assert.True(callback.CreateUserConnectionTemplate(doc, new ElementId(2), new List<SteelInputMemberInfo> { parent }, new List<SteelInputMemberInfo>(), true,
        out IntPtr templateData, out int templateDataSize, out Guid templateHash, out Guid templateUniqueId, out IList<SteelInputMemberInfo> rejectedComponents));
      // The pointer, size and both guids have no proxy form and must come back unchanged.
      Assert.Equal((new IntPtr(99), 4, guid, Guid.Empty), (templateData, templateDataSize, templateHash, templateUniqueId));
      Assert.Same(rejected, Assert.Single(rejectedComponents).getProxy());
      args = Calls.Args(native, "CreateUserConnectionTemplate");
      Assert.Equal(2, ((ElementIdProxy)args[1]).Value);
      Assert.Same(parent.getProxy(), ((IList<SteelInputMemberInfoProxy>)args[2]).Single());
      Assert.True((bool)args[4]);

      // Ids cross in both directions here: the argument list 1 goes out as proxies, and the
      // returned proxy 20 comes back as a public id.
      native.AddFabricationData(null, null).ReturnsForAnyArgs(new List<ElementIdProxy> { new ElementIdProxy(20) });
      Assert.Equal(20, callback.AddFabricationData(doc, new List<ElementId> { new ElementId(1) }).Single().Value);
      Assert.Equal(1, ((IList<ElementIdProxy>)Calls.Args(native, "AddFabricationData")[1]).Single().Value);

      // The checkout set is the out parameter at index 1, after the document.
      native.WhenForAnyArgs(x => x.GetElementsToCheckout(null, out _)).Do(c => c[1] = new HashSet<ElementIdProxy> { new ElementIdProxy(30) });
      callback.GetElementsToCheckout(doc, out ISet<ElementId> checkout);
      Assert.Equal(30, Assert.Single(checkout).Value);

      // `WhenForAnyArgs` ignores the guid placeholder. The parent id and key are written to out
      // indexes 2 and 3.
      native.WhenForAnyArgs(x => x.GetSubelementInfo(null, guid, out _, out _)).Do(c => { c[2] = new ElementIdProxy(40); c[3] = 2; });
      callback.GetSubelementInfo(doc, guid, out ElementId parentId, out int subelementKey);
      Assert.Equal((40L, 2), (parentId.Value, subelementKey));

      // Configured for the exact document proxy and `Plate`, so the 50 comes back only if both
      // arrive as given.
      native.GetDefaultMaterialId(doc.getProxy(), GeomObjectType.Plate).Returns(new ElementIdProxy(50));
      Assert.Equal(50, callback.GetDefaultMaterialId(doc, GeomObjectType.Plate).Value);

      ((IDisposable)callback).Dispose();
      Assert.False(wrapper.IsValidObject);
    }

    /// <summary>
    /// Covers `ISteelModelLibrary`. The native substitute builds its answers from the arguments it
    /// receives, so the results also check what was passed.
    /// </summary>
    [Fact]
    public void AddInCallsANativeSteelModelLibrary()
    {
      ISteelModelLibraryBase native = Substitute.For<ISteelModelLibraryBase>();
      ISteelModelLibraryNativeWrapper wrapper = new ISteelModelLibraryNativeWrapper(native);
      ISteelModelLibrary library = null;
      Module1.ISteelModelLibrary_ConvertNativeToProxy_IfNecessary(wrapper, ref library);
      Document doc = new Document(new DocumentProxy());
      List<Guid> uids = new List<Guid> { Guid.NewGuid(), Guid.NewGuid() };

      // Returns one string per uid taken from argument index 2. An equal result therefore shows
      // that the uid list crossed complete and in order.
      native.GetKeys(default, null, null).ReturnsForAnyArgs(c => ((IList<Guid>)c[2]).Select(uid => uid.ToString()).ToList());
      Assert.Equal(uids.Select(uid => uid.ToString()), library.GetKeys(SteelElementParamType.ParamBoltGrade, doc, uids));
      object[] args = Calls.Args(native, "GetKeys");
      Assert.Equal(SteelElementParamType.ParamBoltGrade, (SteelElementParamType)(SteelElementParamTypeProxy)args[0]);
      Assert.Same(doc.getProxy(), args[1]);

      // Returns the received uid count, so `[2]` confirms both uids arrived.
      native.GetIntKeys(default, null, null).ReturnsForAnyArgs(c => new List<int> { ((IList<Guid>)c[2]).Count });
      Assert.Equal(new[] { 2 }, library.GetIntKeys(SteelElementParamType.ParamCoating, doc, uids));

      // The int and string overloads get different answers, so each assertion shows the call
      // reached the matching overload.
      native.GetParamDescription(SteelElementParamType.ParamMaterial, 3).Returns("by number");
      native.GetParamDescription(SteelElementParamType.ParamMaterial, "S235").Returns("by name");
      Assert.Equal("by number", library.GetParamDescription(SteelElementParamType.ParamMaterial, 3));
      Assert.Equal("by name", library.GetParamDescription(SteelElementParamType.ParamMaterial, "S235"));

      ((IDisposable)library).Dispose();
      Assert.False(wrapper.IsValidObject);
    }

    [Fact]
    public void AddInCallsANativeModelessUI()
    {
      IModelessUIBase native = Substitute.For<IModelessUIBase>();
      IModelessUINativeWrapper wrapper = new IModelessUINativeWrapper(native);
      // Here the proxy is built directly around the wrapper rather than through `Module1`.
      IModelessUIProxy ui = new IModelessUIProxy(wrapper);

      // Each public call must be forwarded exactly once and only to its own native method.
      // `DidNotReceive` shows that `SelectionChanged` did not also trigger `AccessGranted`.
      ui.SelectionChanged();
      native.Received(1).SelectionChanged();
      native.DidNotReceive().AccessGranted();
      ui.AccessGranted();
      native.Received(1).AccessGranted();

      ui.Dispose();
      Assert.False(wrapper.IsValidObject);
    }

    /// <summary>
    /// Has the same shape as the `Module1` conversion methods: the source is passed by value and
    /// the result is written through the ref parameter.
    /// </summary>
    private delegate void Conversion<TFrom, TTo>(TFrom from, ref TTo to);

    /// <summary>
    /// Checks both round trips for one interface pair. An add-in object sent native and back must
    /// return as itself. A native wrapper brought to the public side and sent back must return as
    /// that same wrapper.
    /// </summary>
    private static void AssertIdentityKept<TPublic, TNative>(TPublic addIn, TNative nativeWrapper, Conversion<TPublic, TNative> toNative, Conversion<TNative, TPublic> toPublic)
      where TPublic : class where TNative : class
    {
      TNative native = null;
      TPublic back = null;
      toNative(addIn, ref native);
      toPublic(native, ref back);
      // Identity, not equality, is required, so the public side must get back its own object
      // rather than a new proxy around a managed wrapper.
      Assert.Same(addIn, back);
      toPublic(nativeWrapper, ref back);
      toNative(back, ref native);
      // This is the reverse case: the public proxy made for the wrapper must unwrap to the
      // original wrapper.
      Assert.Same(nativeWrapper, native);
    }

    // An add-in object goes native and comes back as itself; a proxy goes native as its
    // native wrapper.
    [Fact]
    public void ObjectsKeepTheirIdentityAcrossTheBoundary()
    {
      AssertIdentityKept<ISteelElement, ISteelElementBase>(Substitute.For<ISteelElement>(), new ISteelElementNativeWrapper(Substitute.For<ISteelElementBase>()),
        Module1.ISteelElement_ConvertProxyToNative_IfNecessary, Module1.ISteelElement_ConvertNativeToProxy_IfNecessary);
      AssertIdentityKept<ISteelModelCallback, ISteelModelCallbackBase>(Substitute.For<ISteelModelCallback>(), new ISteelModelCallbackNativeWrapper(Substitute.For<ISteelModelCallbackBase>()),
        Module1.ISteelModelCallback_ConvertProxyToNative_IfNecessary, Module1.ISteelModelCallback_ConvertNativeToProxy_IfNecessary);
      AssertIdentityKept<ISteelModelLibrary, ISteelModelLibraryBase>(Substitute.For<ISteelModelLibrary>(), new ISteelModelLibraryNativeWrapper(Substitute.For<ISteelModelLibraryBase>()),
        Module1.ISteelModelLibrary_ConvertProxyToNative_IfNecessary, Module1.ISteelModelLibrary_ConvertNativeToProxy_IfNecessary);

      // `IModelessUI` is only checked going native. An add-in object becomes an
      // `IModelessUIManagedWrapper` that hands back the same object.
      IModelessUI ui = Substitute.For<IModelessUI>();
      IModelessUIBase uiNative = null;
      Module1.IModelessUI_ConvertProxyToNative_IfNecessary(ui, ref uiNative);
      Assert.Same(ui, ((IModelessUIManagedWrapper)uiNative).getManagedIModelessUI());
      IModelessUINativeWrapper uiWrapper = new IModelessUINativeWrapper(Substitute.For<IModelessUIBase>());
      // A proxy that already holds a native wrapper goes native as that wrapper itself.
      Module1.IModelessUI_ConvertProxyToNative_IfNecessary(new IModelessUIProxy(uiWrapper), ref uiNative);
      Assert.Same(uiWrapper, uiNative);
    }

    [Fact]
    public void NullFromTheNativeSideStaysNull()
    {
      // `kept` starts non-null. Converting a null native value must not overwrite it with null.
      ISteelElement kept = Substitute.For<ISteelElement>();
      Module1.ISteelElement_ConvertNativeToProxy_IfNecessary(null, ref kept);
      Assert.NotNull(kept);
      ISteelElementBase elementNative = Substitute.For<ISteelElementBase>();
      // In the other direction, a null public value does set the native target to null, replacing
      // the substitute it held.
      Module1.ISteelElement_ConvertProxyToNative_IfNecessary(null, ref elementNative);
      Assert.Null(elementNative);

      ISteelElementBase native = Substitute.For<ISteelElementBase>();
      ISteelElement element = new ISteelElementProxy(new ISteelElementNativeWrapper(native));
      // Null results from the native side must come back as null, not as wrappers around null.
      native.GetDriverId().Returns((ElementIdProxy)null);
      native.GetModifiers(false).Returns((IList<Guid>)null);
      // A false result with a null out value must give a false result and a null `XYZ`.
      native.GetNormal(out _).ReturnsForAnyArgs(c => { c[0] = null; return false; });
      Assert.Null(element.GetDriverId());
      Assert.Null(element.GetModifiers(false));
      Assert.False(element.GetNormal(out XYZ normal));
      Assert.Null(normal);

      ISteelModelCallbackBase nativeCallback = Substitute.For<ISteelModelCallbackBase>();
      ISteelModelCallback callback = new ISteelModelCallbackProxy(new ISteelModelCallbackNativeWrapper(nativeCallback));
      // A null document must reach the native side as null, and a null native element must come
      // back as null.
      nativeCallback.GetObject(null, Guid.Empty).ReturnsForAnyArgs((ISteelElementBase)null);
      Assert.Null(callback.GetObject(null, Guid.Empty));
      Assert.Null(Calls.Args(nativeCallback, "GetObject")[0]);
    }
  }
}
