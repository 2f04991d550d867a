/*
 * Gives the managed wrappers one overloaded name per kind of conversion: createProxyList,
 * createProxySet and createProxyMap for collections, createManagedWrapper for a steel element,
 * plus extension methods for a document, id or point. Each method is one forwarding call that
 * passes its source, its target by reference and any tag to a single Module1 converter. The
 * result, and what happens on null or empty input, is therefore whatever that converter does. C#
 * picks the overload, and with it the converter, from the static types of source and target.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Steel;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.DB.Steel;

/// <summary>
/// Tag types that only pick the overload of a collection converter.
/// </summary>
internal class _api_publictype_tag_ilist
{
}

/// <summary>
/// Like the list tag it has no members, so only its type matters when it travels through
/// createProxySet into the Module1 call.
/// </summary>
internal class _api_publictype_tag_iset
{
}

internal class _api_publictype_tag_idictionary
{
}

/// <summary>
/// The conversions that the managed wrappers call, each handed to the Module1 converter of the
/// same types.
/// </summary>
internal static class ManagedWrapperUtilities
{
  /// <summary>
  /// Because target is passed on by ref, the caller's variable ends up holding whatever the
  /// converter leaves in it.
  /// </summary>
  internal static void createProxyList(IList<System.Guid> source, ref IList<System.Guid> target, _api_publictype_tag_ilist tag)
  {
    Module1.System_Guid_IListToManagedList(source, ref target, tag);
  }

  internal static void createProxyList(IList<string> source, ref IList<string> target, _api_publictype_tag_ilist tag)
  {
    Module1.String_IListToNativeList(source, ref target, tag);
  }

  internal static void createProxyList(IList<int> source, ref IList<int> target, _api_publictype_tag_ilist tag)
  {
    Module1.System_Int32_IListToNativeList(source, ref target, tag);
  }

  /// <summary>
  /// Native ids go in and a public ElementId list comes out; the next overload runs the other way
  /// over the same element types.
  /// </summary>
  internal static void createProxyList(IList<ElementIdProxy> source, ref IList<ElementId> target, _api_publictype_tag_ilist tag)
  {
    Module1.ElementIdProxy_ProxyIListToManagedList(source, ref target, tag);
  }

  internal static void createProxyList(IList<ElementId> source, ref IList<ElementIdProxy> target, _api_publictype_tag_ilist tag)
  {
    Module1.ElementId_IListToProxyList(source, ref target, tag);
  }

  /// <summary>
  /// Connection input records are paired the same way: native to public here, public to native in
  /// the next overload.
  /// </summary>
  internal static void createProxyList(IList<SteelInputMemberInfoProxy> source, ref IList<SteelInputMemberInfo> target, _api_publictype_tag_ilist tag)
  {
    Module1.SteelInputMemberInfoProxy_ProxyIListToManagedList(source, ref target, tag);
  }

  internal static void createProxyList(IList<SteelInputMemberInfo> source, ref IList<SteelInputMemberInfoProxy> target, _api_publictype_tag_ilist tag)
  {
    Module1.SteelInputMemberInfo_IListToProxyList(source, ref target, tag);
  }

  /// <summary>
  /// A native CurveLoopProxy list goes in and a public CurveLoop list comes out; this class has no
  /// overload for the opposite direction.
  /// </summary>
  internal static void createProxyList(IList<CurveLoopProxy> source, ref IList<CurveLoop> target, _api_publictype_tag_ilist tag)
  {
    Module1.CurveLoopProxy_IListToNativeList(source, ref target, tag);
  }

  /// <summary>
  /// This is the set counterpart of the id list overloads, from native ids to public ids; the next
  /// one goes back.
  /// </summary>
  internal static void createProxySet(ISet<ElementIdProxy> source, ref ISet<ElementId> target, _api_publictype_tag_iset tag)
  {
    Module1.ElementId_ISetConversion_FromProxy(source, ref target, tag);
  }

  internal static void createProxySet(ISet<ElementId> source, ref ISet<ElementIdProxy> target, _api_publictype_tag_iset tag)
  {
    Module1.ElementId_ISetConversion_ToProxy(source, ref target, tag);
  }

  /// <summary>
  /// Keys and values both change from native ids to public ids.
  /// </summary>
  internal static void createProxyMap(IDictionary<ElementIdProxy, ElementIdProxy> source, ref IDictionary<ElementId, ElementId> target, _api_publictype_tag_idictionary tag)
  {
    Module1.ElementId_IDictionaryConversion_FromProxy(source, ref target, tag);
  }

  internal static void createProxyMap(IDictionary<System.Guid, System.Guid> source, ref IDictionary<System.Guid, System.Guid> target, _api_publictype_tag_idictionary tag)
  {
    Module1.System_Guid_IDictionaryConversion_FromProxy(source, ref target, tag);
  }

  /// <summary>
  /// Takes no tag; the add-in's ISteelElement goes in, and target, typed as the native interface
  /// ISteelElementBase, receives what the converter writes.
  /// </summary>
  internal static void createManagedWrapper(ISteelElement source, ref ISteelElementBase target)
  {
    Module1.ISteelElement_ConvertProxyToNative_IfNecessary(source, ref target);
  }

  // The managed wrappers reach the public object of a native document, id or point under these
  // names.
  internal static void m_callGetProxyFromNative(this DocumentProxy self, DocumentProxy proxy, ref Document target)
  {
    // Only proxy reaches the converter, and the public Document comes back through target; the id
    // and point methods below have the same shape.
    Module1.DocumentProxy_ConvertProxyToPublic_IfNecessary(proxy, ref target);
  }

  internal static void m_callGetProxyFromManaged(this ElementIdProxy self, ElementIdProxy proxy, ref ElementId target)
  {
    Module1.ElementIdProxy_ConvertProxyToPublic_IfNecessary(proxy, ref target);
  }

  internal static void m_callGetProxyFromManaged(this XYZProxy self, XYZProxy proxy, ref XYZ target)
  {
    Module1.XYZProxy_ConvertProxyToPublic_IfNecessary(proxy, ref target);
  }
}
