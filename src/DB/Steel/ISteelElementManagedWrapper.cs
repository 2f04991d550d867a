/*
 * Exposes an add-in's ISteelElement to the native side through ISteelElementBase. Each method
 * takes proxy-typed arguments and turns them into public types with the ProxyWrappingMethods.Wrap
 * helpers. It then calls the add-in object held in m_managedInstance and turns the results back
 * into proxies: lists through the Internal.ReadListAs helpers, single objects through getProxy().
 * No state is kept beyond the wrapped instance, and calls are forwarded in whatever order the
 * native side makes them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.Proxy.DB.Steel;
using Autodesk.Revit.Proxy.DB;

namespace Autodesk.Revit.DB.Steel
{
  internal class ISteelElementManagedWrapper : Autodesk.Revit.Proxy.DB.Steel.ISteelElementBase
  {
    protected Autodesk.Revit.DB.Steel.ISteelElement m_managedInstance;

    /// <summary>
    /// The instance is stored as given; a null instance makes every forwarding method throw
    /// NullReferenceException.
    /// </summary>
    internal ISteelElementManagedWrapper( Autodesk.Revit.DB.Steel.ISteelElement managedInstance )
    {
      m_managedInstance = managedInstance;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool IsValid()
    {
      return m_managedInstance.IsValid();
    }

    /// <summary>
    /// The add-in fills three public lists, and each is converted to a proxy list on its own. The
    /// conversion runs whether or not the returned flag reports success, so the native side gets
    /// both the flag and the lists.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool GetGraphics(out System.Collections.Generic.IList<Autodesk.Revit.Proxy.DB.GeometryObjectProxy> fineGrep, out System.Collections.Generic.IList<Autodesk.Revit.Proxy.DB.GeometryObjectProxy> mediumGrep, out System.Collections.Generic.IList<Autodesk.Revit.Proxy.DB.GeometryObjectProxy> coarseGrep)
    {
      bool result;

      System.Collections.Generic.IList<GeometryObject> fineGrep__tmp;
      System.Collections.Generic.IList<GeometryObject> mediumGrep__tmp;
      System.Collections.Generic.IList<GeometryObject> coarseGrep__tmp;
      result = m_managedInstance.GetGraphics(out fineGrep__tmp, out mediumGrep__tmp, out coarseGrep__tmp);
      Autodesk.Revit.Proxy.DB.Internal.ReadListAsIPrxGeomObjSOType(fineGrep__tmp, out fineGrep);
      Autodesk.Revit.Proxy.DB.Internal.ReadListAsIPrxGeomObjSOType(mediumGrep__tmp, out mediumGrep);
      Autodesk.Revit.Proxy.DB.Internal.ReadListAsIPrxGeomObjSOType(coarseGrep__tmp, out coarseGrep);
      return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool TransformBy(Autodesk.Revit.Proxy.DB.ElementIdProxy id, Autodesk.Revit.Proxy.DB.TransformProxy transform)
    {
      // The native id and transform proxies become public ElementId and Transform objects for the
      // add-in, and its success flag is passed back unchanged.
      Autodesk.Revit.DB.Transform transform__wrapped = null;
      Autodesk.Revit.DB.ElementId id__wrapped = null;
      Autodesk.Revit.Proxy.DB.ProxyWrappingMethods.WrapElementIdProxy(id, out id__wrapped);
      Autodesk.Revit.Proxy.DB.ProxyWrappingMethods.WrapTransformProxy(transform, out transform__wrapped);
      return m_managedInstance.TransformBy(id__wrapped, transform__wrapped);
    }

    /// <summary>
    /// Nothing returns to the native side; only the wrapped id reaches the add-in.
    /// </summary>
    public virtual void UpdateFrom(Autodesk.Revit.Proxy.DB.ElementIdProxy id)
    {
      Autodesk.Revit.DB.ElementId id__wrapped = null;
      Autodesk.Revit.Proxy.DB.ProxyWrappingMethods.WrapElementIdProxy(id, out id__wrapped);
      m_managedInstance.UpdateFrom(id__wrapped);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool UpdateCustomConnection(Autodesk.Revit.Proxy.DB.ElementIdProxy id)
    {
      Autodesk.Revit.DB.ElementId id__wrapped = null;
      Autodesk.Revit.Proxy.DB.ProxyWrappingMethods.WrapElementIdProxy(id, out id__wrapped);
      return m_managedInstance.UpdateCustomConnection(id__wrapped);
    }

    /// <summary>
    /// The createdByConn flag goes straight through, and the add-in's Guid list is read through
    /// ReadListAsGUIDIList into the list that is returned.
    /// </summary>
    public virtual System.Collections.Generic.IList<System.Guid> GetModifiers([MarshalAs(UnmanagedType.U1)] bool createdByConn)
    {
      System.Collections.Generic.IList<System.Guid> result = null;
      System.Collections.Generic.IList<System.Guid> result__tmp; result__tmp = m_managedInstance.GetModifiers(createdByConn);
      Autodesk.Revit.Proxy.DB.Internal.ReadListAsGUIDIList(result__tmp, out result);
      return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool IsModifierCreatedByConn()
    {
      return m_managedInstance.IsModifierCreatedByConn();
    }

    /// <summary>
    /// Same list conversion as GetModifiers, with no input.
    /// </summary>
    public virtual System.Collections.Generic.IList<System.Guid> GetConnectionInputIds()
    {
      System.Collections.Generic.IList<System.Guid> result = null;
      System.Collections.Generic.IList<System.Guid> result__tmp; result__tmp = m_managedInstance.GetConnectionInputIds();
      Autodesk.Revit.Proxy.DB.Internal.ReadListAsGUIDIList(result__tmp, out result);
      return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool HasNonModifierSubelements()
    {
      return m_managedInstance.HasNonModifierSubelements();
    }

    /// <summary>
    /// The add-in fills three lists that the interface describes as running side by side, one entry
    /// per subelement. Each list is converted separately: the Guid lists with ReadListAsGUIDIList
    /// and the integer keys with ReadListAsIntIList.
    /// </summary>
    public virtual void GetSubelementsIds(out System.Collections.Generic.IList<System.Guid> subelementsIds, out System.Collections.Generic.IList<int> subelementsKeys, out System.Collections.Generic.IList<System.Guid> directParentIds)
    {
      System.Collections.Generic.IList<System.Guid> subelementsIds__tmp;
      System.Collections.Generic.IList<System.Guid> directParentIds__tmp;
      System.Collections.Generic.IList<int> subelementsKeys__tmp;
      m_managedInstance.GetSubelementsIds(out subelementsIds__tmp, out subelementsKeys__tmp, out directParentIds__tmp);
      Autodesk.Revit.Proxy.DB.Internal.ReadListAsGUIDIList(subelementsIds__tmp, out subelementsIds);
      Autodesk.Revit.Proxy.DB.Internal.ReadListAsGUIDIList(directParentIds__tmp, out directParentIds);
      Autodesk.Revit.Proxy.DB.Internal.ReadListAsIntIList(subelementsKeys__tmp, out subelementsKeys);
    }

    /// <summary>
    /// Returns the proxy behind the add-in's ElementId through getProxy(), with no conversion
    /// helper involved; an id the add-in does not supply comes back as null.
    /// </summary>
    public virtual Autodesk.Revit.Proxy.DB.ElementIdProxy GetDriverId()
    {
      Autodesk.Revit.DB.ElementId result;
      Autodesk.Revit.Proxy.DB.ElementIdProxy result__wrapped;
      result = m_managedInstance.GetDriverId();

      if (result == null)
        result__wrapped = null;
      else
        result__wrapped = result.getProxy();

      return result__wrapped;
    }

    /// <summary>
    /// The parameter id is wrapped before the add-in call, and the value it returns is handed back
    /// through getProxy().
    /// </summary>
    public virtual Autodesk.Revit.Proxy.DB.ParameterValueProxy GetParameterValue(Autodesk.Revit.Proxy.DB.ElementIdProxy paramId)
    {
      Autodesk.Revit.DB.ParameterValue result;
      Autodesk.Revit.DB.ElementId paramId__wrapped = null;
      Autodesk.Revit.Proxy.DB.ProxyWrappingMethods.WrapElementIdProxy(paramId, out paramId__wrapped);
      result = m_managedInstance.GetParameterValue(paramId__wrapped);
      Autodesk.Revit.Proxy.DB.ParameterValueProxy result__wrapped;

      // A null value is passed on as a null proxy rather than dereferenced.
      if (result == null)
        result__wrapped = null;
      else
        result__wrapped = result.getProxy();

      return result__wrapped;
    }

    /// <summary>
    /// Both the parameter id and the value proxy are wrapped into public objects, and the add-in's
    /// flag is the result.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool SetParameterValue(Autodesk.Revit.Proxy.DB.ElementIdProxy paramId, Autodesk.Revit.Proxy.DB.ParameterValueProxy value)
    {
      Autodesk.Revit.DB.ParameterValue value__wrapped = null;
      Autodesk.Revit.DB.ElementId paramId__wrapped = null;
      Autodesk.Revit.Proxy.DB.ProxyWrappingMethods.WrapElementIdProxy(paramId, out paramId__wrapped);
      Autodesk.Revit.Proxy.DB.ProxyWrappingMethods.WrapParameterValueProxy(value, out value__wrapped);
      return m_managedInstance.SetParameterValue(paramId__wrapped, value__wrapped);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool IsParameterModifiable(Autodesk.Revit.Proxy.DB.ElementIdProxy paramId)
    {
      Autodesk.Revit.DB.ElementId paramId__wrapped = null;
      Autodesk.Revit.Proxy.DB.ProxyWrappingMethods.WrapElementIdProxy(paramId, out paramId__wrapped);
      return m_managedInstance.IsParameterModifiable(paramId__wrapped);
    }

    /// <summary>
    /// The interface allows the add-in to return no loop when it cannot supply one; that case goes
    /// back as a null proxy, otherwise the loop's own proxy.
    /// </summary>
    public virtual Autodesk.Revit.Proxy.DB.CurveLoopProxy GetCurveLoop()
    {
      Autodesk.Revit.DB.CurveLoop result;
      Autodesk.Revit.Proxy.DB.CurveLoopProxy result__wrapped;
      result = m_managedInstance.GetCurveLoop();

      if (result == null)
        result__wrapped = null;
      else
        result__wrapped = result.getProxy();

      return result__wrapped;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool GetNormal(out Autodesk.Revit.Proxy.DB.XYZProxy normal)
    {
      // The add-in sets normal__tmp through out. Its proxy is handed back even when the flag is
      // false, and a null normal yields a null proxy.
      bool result;
      Autodesk.Revit.DB.XYZ normal__tmp = null;
      result = m_managedInstance.GetNormal(out normal__tmp);

      if (normal__tmp == null)
        normal = null;
      else
        normal = normal__tmp.getProxy();

      return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool IsEditable()
    {
      return m_managedInstance.IsEditable();
    }

    /// <summary>
    /// Parameter ids come back as public ElementIds and are converted to a proxy list with
    /// ReadListAsEIdPrxIList. ListAllParams does the same through a different add-in call.
    /// </summary>
    public virtual void ListParams(out System.Collections.Generic.IList<Autodesk.Revit.Proxy.DB.ElementIdProxy> paramIds)
    {
      System.Collections.Generic.IList<Autodesk.Revit.DB.ElementId> paramIds__tmp;
      m_managedInstance.ListParams(out paramIds__tmp);
      Autodesk.Revit.Proxy.DB.Internal.ReadListAsEIdPrxIList(paramIds__tmp, out paramIds);
    }

    public virtual void ListAllParams(out System.Collections.Generic.IList<Autodesk.Revit.Proxy.DB.ElementIdProxy> paramIds)
    {
      System.Collections.Generic.IList<Autodesk.Revit.DB.ElementId> paramIds__tmp;
      m_managedInstance.ListAllParams(out paramIds__tmp);
      Autodesk.Revit.Proxy.DB.Internal.ReadListAsEIdPrxIList(paramIds__tmp, out paramIds);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool IsParameterValid(Autodesk.Revit.Proxy.DB.ElementIdProxy paramId)
    {
      Autodesk.Revit.DB.ElementId paramId__wrapped = null;
      Autodesk.Revit.Proxy.DB.ProxyWrappingMethods.WrapElementIdProxy(paramId, out paramId__wrapped);
      return m_managedInstance.IsParameterValid(paramId__wrapped);
    }

    /// <summary>
    /// The add-in's value is returned as GeomObjectTypeProxy with no helper call, so the two types
    /// must be the same or implicitly convertible.
    /// </summary>
    public virtual Autodesk.Revit.Proxy.DB.Steel.GeomObjectTypeProxy GetObjectType()
    {
      return m_managedInstance.GetObjectType();
    }

    public virtual int GetSubelementKey()
    {
      return m_managedInstance.GetSubelementKey();
    }

    /// <summary>
    /// Same id list conversion as ListParams, applied to the idsToDelete list.
    /// </summary>
    public virtual void GetDeletionChildrenIds(out System.Collections.Generic.IList<Autodesk.Revit.Proxy.DB.ElementIdProxy> idsToDelete)
    {
      System.Collections.Generic.IList<Autodesk.Revit.DB.ElementId> idsToDelete__tmp;
      m_managedInstance.GetDeletionChildrenIds(out idsToDelete__tmp);
      Autodesk.Revit.Proxy.DB.Internal.ReadListAsEIdPrxIList(idsToDelete__tmp, out idsToDelete);
    }

    /// <summary>
    /// Single-level form of GetGraphics: only the fine list is converted, and it is converted
    /// regardless of the returned flag.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool GetGraphicsForBoundingBox(out System.Collections.Generic.IList<Autodesk.Revit.Proxy.DB.GeometryObjectProxy> fineGrep)
    {
      bool result;
      System.Collections.Generic.IList<Autodesk.Revit.DB.GeometryObject> fineGrep__tmp;
      result = m_managedInstance.GetGraphicsForBoundingBox(out fineGrep__tmp);
      Autodesk.Revit.Proxy.DB.Internal.ReadListAsIPrxGeomObjSOType(fineGrep__tmp, out fineGrep);
      return result;
    }

    public virtual System.Guid GetConnectionTypeGuid()
    {
      return m_managedInstance.GetConnectionTypeGuid();
    }

    /// <summary>
    /// Converts the add-in's SteelInputMemberInfo list into proxies with
    /// ReadListAsSteelInputMIIList.
    /// </summary>
    public virtual void GetConnectedElements(out System.Collections.Generic.IList<Autodesk.Revit.Proxy.DB.Steel.SteelInputMemberInfoProxy> elementIds)
    {
      System.Collections.Generic.IList<Autodesk.Revit.DB.Steel.SteelInputMemberInfo> elementIds__tmp;
      m_managedInstance.GetConnectedElements(out elementIds__tmp);
      Autodesk.Revit.Proxy.DB.Internal.ReadListAsSteelInputMIIList(elementIds__tmp, out elementIds);
    }

    public virtual void ElementHardChanged()
    {
      m_managedInstance.ElementHardChanged();
    }

    /// <summary>
    /// Gives internal callers the add-in object itself, bypassing the proxy conversions.
    /// </summary>
    internal Autodesk.Revit.DB.Steel.ISteelElement getManagedISteelElement()
    {
      return m_managedInstance;
    }
  }
}
