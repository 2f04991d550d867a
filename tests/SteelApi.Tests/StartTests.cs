/*
 * Checks that loading the steel module fills three process-wide registries: creators that turn
 * each native object into its public type, pairs of proxy and public types, and wrapper creators
 * for six interfaces. It then checks that disposing a public object invalidates its native object,
 * that a creator given a native object of another type yields an object whose validity check
 * throws, and that running the module's unload handlers removes the interface wrapper creators.
 * The unloading test registers the six creators again in a finally block so that later tests still
 * find them.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB.Steel;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.Proxy.DB.Steel;
using Autodesk.Revit.Proxy.DB.Structure;
using Autodesk.Revit.Proxy.UI;
using Autodesk.Revit.UI;
using NSubstitute;
using Xunit;

namespace SteelApi.Tests
{
  public class StartTests
  {
    /// <summary>
    /// The six interfaces whose wrapper creators the load and unload tests check, in the same order
    /// as the Register calls in the finally block.
    /// </summary>
    private static readonly Type[] s_interfaces =
    {
      typeof(ISteelElement), typeof(ISteelModelCallback), typeof(ISteelModelLibrary),
      typeof(IFramingProfileServer), typeof(IModifyConnectionParametersServer), typeof(IModelessUI),
    };

    // The native objects with a life, and the public type the host must get for each.
    private static Dictionary<Func<object>, Type> NativeObjectsWithALife()
    {
      // Each key builds a fresh native object every time it is called, so each test works on its
      // own instances.
      return new Dictionary<Func<object>, Type>
      {
        { () => new AsyncWarningsProxy(), typeof(AsyncWarnings) },
        { () => new FramingProfileServiceDataProxy(), typeof(FramingProfileServiceData) },
        { () => new ModifyConnectionParametersServiceDataProxy(), typeof(ModifyConnectionParametersServiceData) },
        { () => new SteelModelInfoProxy(), typeof(SteelModelInfo) },
        { () => new SteelModelManagerProxy(), typeof(SteelModelManager) },
        { () => new SteelModelSaveBackupProxy(), typeof(SteelModelSaveBackup) },
        { () => new ModelessUIManagerProxy(), typeof(ModelessUIManager) },
      };
    }

    // Loading the module registers its public types, creators and interface wrapper creators.
    [Fact]
    public void LoadingRegistersTypesCreatorsAndInterfaceWrapperCreators()
    {
      Dictionary<Func<object>, Type> withCreator = NativeObjectsWithALife();
      // These two types have creators but are kept out of the life tests; the member info record
      // is built with a null id and an empty guid only to look up its creator.
      withCreator.Add(() => new SteelInputMemberInfoProxy(null, Guid.Empty), typeof(SteelInputMemberInfo));
      withCreator.Add(() => new SteelProxyElementProxy(), typeof(SteelProxyElement));
      foreach (KeyValuePair<Func<object>, Type> pair in withCreator)
      {
        object native = pair.Key();
        // The creator is looked up from the native object's type and then called on that same
        // object.
        Assert.IsType(pair.Value, PublicAPIRuntimeMap.getPublicAPICreator(native)(native));
      }

      Assert.Equal(typeof(ExtRevitDwgHost), PublicAPITypeMap.s_publicTypeOfProxyType[typeof(ExtRevitDwgHostProxy)]);
      Assert.Equal(typeof(SteelConnectionUtil), PublicAPITypeMap.s_publicTypeOfProxyType[typeof(SteelConnectionUtilProxy)]);
      Assert.Equal(typeof(StructuralConnectionBaseUtil), PublicAPITypeMap.s_publicTypeOfProxyType[typeof(StructuralConnectionBaseUtilProxy)]);
      Assert.Equal(typeof(StructuralCmdUtil), PublicAPITypeMap.s_publicTypeOfProxyType[typeof(StructuralCmdUtilProxy)]);
      // The util types map to public types but have no runtime creator, so the lookup returns
      // null.
      Assert.Null(PublicAPIRuntimeMap.getPublicAPICreator(new StructuralCmdUtilProxy()));

      // NSubstitute builds an object implementing each interface; a non-null result shows that a
      // wrapper creator for that interface is registered.
      foreach (Type type in s_interfaces)
        Assert.NotNull(MapOfManagedWrapperCreators.createManagedWrapper(Substitute.For(new[] { type }, null), type));
    }

    // The host hands a native object to the module and gets the public object.
    [Fact]
    public void PublicObjectFollowsItsNativeObjectAndReleasesIt()
    {
      foreach (Func<object> makeNative in NativeObjectsWithALife().Keys)
      {
        // Using dynamic lets the test read IsValidObject on any of the seven unrelated native
        // types.
        dynamic native = makeNative();
        object nativeObject = native;
        dynamic publicObject = PublicAPIRuntimeMap.getPublicAPICreator(nativeObject)(nativeObject);
        Assert.True(publicObject.IsValidObject);

        // Disposing the public object must also invalidate the native object it was built on.
        publicObject.Dispose();
        Assert.False(native.IsValidObject);
        Assert.False(publicObject.IsValidObject);
      }
    }

    [Fact]
    public void PublicObjectBuiltOnANativeObjectOfTheWrongTypeIsNotValid()
    {
      foreach (Func<object> makeNative in NativeObjectsWithALife().Keys)
      {
        object native = makeNative();
        // The creator for one native type is given a steel proxy element instead.
        dynamic publicObject = PublicAPIRuntimeMap.getPublicAPICreator(native)(new SteelProxyElementProxy());
        // Reading validity on such an object throws NullReferenceException, yet the Dispose call
        // below must still complete without throwing.
        Assert.Throws<NullReferenceException>(() => (bool)publicObject.IsValidObject);
        publicObject.Dispose();
      }
    }

    // Unloading the module runs its handler.
    [Fact]
    public void UnloadingTakesTheInterfaceWrapperCreatorsOut()
    {
      try
      {
        // Calls every handler the module registered for unloading.
        foreach (EventHandler handler in CrtImplementationDetails.ModuleUninitializer._ModuleUninitializer)
          handler(null, EventArgs.Empty);

        foreach (Type type in s_interfaces)
          Assert.Null(MapOfManagedWrapperCreators.createManagedWrapper(Substitute.For(new[] { type }, null), type));
      }
      finally
      {
        // Registering again here restores the shared registries even when an assertion above
        // fails.
        Module1.ISteelElementInterface_DelegateManagedWrapperCreators_Register();
        Module1.ISteelModelCallbackInterface_DelegateManagedWrapperCreators_Register();
        Module1.ISteelModelLibraryInterface_DelegateManagedWrapperCreators_Register();
        Module1.IFramingProfileServerInterface_DelegateManagedWrapperCreators_Register();
        Module1.IModifyConnectionParametersServerInterface_DelegateManagedWrapperCreators_Register();
        Module1.IModelessUIInterface_DelegateManagedWrapperCreators_Register();
      }
    }
  }
}
