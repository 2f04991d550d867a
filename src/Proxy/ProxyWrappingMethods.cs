/*
 * Turns public collections into native ones and native objects into public ones, one Module1
 * converter call per helper, and builds the native connection input record. Each helper first sets
 * its out parameter to null. C# requires an out parameter to be assigned before it can be passed
 * on by ref, so this step is needed. If the converter leaves it untouched, the caller gets null.
 * The collection readers pass a null tag, where ManagedWrapperUtilities passes on its caller's
 * tag.
 */
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.Proxy.DB
{
  /// <summary>
  /// Reads a public list into the native list that the host takes, through the Module1 converter
  /// of the same types.
  /// </summary>
  internal static class Internal
  {
    /// <summary>
    /// The direction is public GeometryObject list in, native GeometryObjectProxy list out.
    /// </summary>
    internal static void ReadListAsIPrxGeomObjSOType(IList<Autodesk.Revit.DB.GeometryObject> source, out IList<GeometryObjectProxy> target)
    {
      target = null;
      global::Module1.GeometryObject_IListToManagedList(source, ref target, null);
    }

    internal static void ReadListAsGUIDIList(IList<Guid> source, out IList<Guid> target)
    {
      target = null;
      global::Module1.System_Guid_IListToNativeList(source, ref target, null);
    }

    internal static void ReadListAsIntIList(IList<int> source, out IList<int> target)
    {
      target = null;
      global::Module1.System_Int32_IListToNativeList(source, ref target, null);
    }

    /// <summary>
    /// This uses the same converter that ManagedWrapperUtilities.createProxyList calls for
    /// public-to-native id lists.
    /// </summary>
    internal static void ReadListAsEIdPrxIList(IList<Autodesk.Revit.DB.ElementId> source, out IList<ElementIdProxy> target)
    {
      target = null;
      global::Module1.ElementId_IListToProxyList(source, ref target, null);
    }

    internal static void ReadListAsSteelInputMIIList(IList<Autodesk.Revit.DB.Steel.SteelInputMemberInfo> source, out IList<Autodesk.Revit.Proxy.DB.Steel.SteelInputMemberInfoProxy> target)
    {
      target = null;
      global::Module1.SteelInputMemberInfo_IListToProxyList(source, ref target, null);
    }
  }

  /// <summary>
  /// Wraps a native object in its public object, through the Module1 converter of the same types.
  /// </summary>
  internal static class ProxyWrappingMethods
  {
    /// <summary>
    /// Same converter as m_callGetProxyFromManaged for ids, but here the result comes back as an
    /// out parameter rather than ref.
    /// </summary>
    internal static void WrapElementIdProxy(ElementIdProxy proxy, out Autodesk.Revit.DB.ElementId wrapped)
    {
      wrapped = null;
      global::Module1.ElementIdProxy_ConvertProxyToPublic_IfNecessary(proxy, ref wrapped);
    }

    internal static void WrapTransformProxy(TransformProxy proxy, out Autodesk.Revit.DB.Transform wrapped)
    {
      wrapped = null;
      global::Module1.TransformProxy_ConvertProxyToPublic_IfNecessary(proxy, ref wrapped);
    }

    internal static void WrapParameterValueProxy(ParameterValueProxy proxy, out Autodesk.Revit.DB.ParameterValue wrapped)
    {
      wrapped = null;
      global::Module1.ParameterValueProxy_ConvertProxyToPublic_IfNecessary(proxy, ref wrapped);
    }
  }
}

namespace Autodesk.Revit.Proxy.DB.Steel
{
  /// <summary>
  /// Steel counterpart of the class above; separate namespaces let both keep the same class name.
  /// </summary>
  internal static class ProxyWrappingMethods
  {
    internal static void WrapFramingProfileServiceDataProxy(FramingProfileServiceDataProxy proxy, out Autodesk.Revit.DB.Steel.FramingProfileServiceData wrapped)
    {
      wrapped = null;
      global::Module1.FramingProfileServiceDataProxy_ConvertProxyToPublic_IfNecessary(proxy, ref wrapped);
    }

    /// <summary>
    /// A new native record of the id and the guid.
    /// </summary>
    internal static SteelInputMemberInfoProxy CreateSteelInputMemberInfoProxy(Autodesk.Revit.DB.ElementId elemId, Guid guid)
    {
      // A null elemId gives a record whose native id is null instead of throwing; guid is stored
      // as given.
      return new SteelInputMemberInfoProxy(elemId == null ? null : elemId.getProxy(), guid);
    }

    /// <summary>
    /// A new native record that copies the other one.
    /// </summary>
    internal static SteelInputMemberInfoProxy CreateSteelInputMemberInfoProxy(Autodesk.Revit.DB.Steel.SteelInputMemberInfo other)
    {
      // other must not be null, since getProxy is called on it directly; the new record is built
      // from the native record that other wraps.
      return new SteelInputMemberInfoProxy(other.getProxy());
    }
  }
}

namespace Autodesk.Revit.Proxy.DB.Structure
{
  /// <summary>
  /// Structure counterpart, again under the shared class name.
  /// </summary>
  internal static class ProxyWrappingMethods
  {
    internal static void WrapModifyConnectionParametersServiceDataProxy(ModifyConnectionParametersServiceDataProxy proxy, out Autodesk.Revit.DB.Structure.ModifyConnectionParametersServiceData wrapped)
    {
      wrapped = null;
      global::Module1.ModifyConnectionParametersServiceDataProxy_ConvertProxyToPublic_IfNecessary(proxy, ref wrapped);
    }
  }
}
