/*
 * Presents a native steel element, held in m_proxy as an ISteelElementNativeWrapper, to managed
 * code as a public ISteelElement, the reverse of ISteelElementManagedWrapper. Public arguments are
 * lowered with getProxy(), with null kept as null. Native results are raised into public objects
 * and lists by the global Module1 conversion helpers. Dispose() releases the native wrapper, while
 * the finalizer path releases nothing.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.Proxy.DB.Steel;
using Autodesk.Revit.Proxy.DB;

namespace Autodesk.Revit.DB.Steel
{
  internal class ISteelElementProxy : Autodesk.Revit.DB.Steel.ISteelElement, IDisposable
  {
    private Autodesk.Revit.Proxy.DB.Steel.ISteelElementNativeWrapper m_proxy;

    /// <summary>
    /// The wrapper is kept only when it is an ISteelElementNativeWrapper; otherwise m_proxy is null
    /// and every interface method throws NullReferenceException.
    /// </summary>
    internal ISteelElementProxy( object pNativeWrapper )
    {
      m_proxy = pNativeWrapper as Autodesk.Revit.Proxy.DB.Steel.ISteelElementNativeWrapper;
    }

    ~ISteelElementProxy() { ReleaseUnmanagedResources(false); }

    protected virtual void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if(disposing)
      {
        if(m_proxy != null)
          m_proxy.Dispose();
      }
    }

    internal Autodesk.Revit.Proxy.DB.Steel.ISteelElementNativeWrapper getProxy()
    {
      return m_proxy;
    }

    /// <summary>
    /// Returns the same object as getProxy().
    /// </summary>
    internal Autodesk.Revit.Proxy.DB.Steel.ISteelElementNativeWrapper getProxyAsISteelElementBase()
    {
      return m_proxy;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool IsValid()
    {
      return m_proxy.IsValid();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool GetGraphics(out System.Collections.Generic.IList<GeometryObject> fineGrep, out System.Collections.Generic.IList<GeometryObject> mediumGrep, out System.Collections.Generic.IList<GeometryObject> coarseGrep)
    {
      System.Collections.Generic.IList<Autodesk.Revit.Proxy.DB.GeometryObjectProxy> fineGrep__tmp, mediumGrep__tmp, coarseGrep__tmp;
      // The flag is returned as the native side gave it, and the lists are converted even when it
      // reports failure.
      bool result = m_proxy.GetGraphics(out fineGrep__tmp, out mediumGrep__tmp, out coarseGrep__tmp);
      // Each level of detail is converted separately, in the order the native side gave them.
      fineGrep = null; mediumGrep = null; coarseGrep = null;
      global::Module1.GeometryObject_ProxyIListToManagedList(fineGrep__tmp, ref fineGrep, null);
      global::Module1.GeometryObject_ProxyIListToManagedList(mediumGrep__tmp, ref mediumGrep, null);
      global::Module1.GeometryObject_ProxyIListToManagedList(coarseGrep__tmp, ref coarseGrep, null);
      return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool TransformBy(ElementId id, Transform transform)
    {
      // Public arguments reach the native side as the native objects they wrap; null stays null.
      return m_proxy.TransformBy(id == null ? null : id.getProxy(), transform == null ? null : transform.getProxy());
    }

    public virtual void UpdateFrom(ElementId id)
    {
      m_proxy.UpdateFrom(id == null ? null : id.getProxy());
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool UpdateCustomConnection(ElementId id)
    {
      return m_proxy.UpdateCustomConnection(id == null ? null : id.getProxy());
    }

    /// <summary>
    /// The native Guid list is converted into result, which starts null so it can be passed by ref.
    /// </summary>
    public virtual System.Collections.Generic.IList<Guid> GetModifiers([MarshalAs(UnmanagedType.U1)] bool createdByConn)
    {
      System.Collections.Generic.IList<Guid> result = null;
      global::Module1.System_Guid_IListToManagedList(m_proxy.GetModifiers(createdByConn), ref result, null);
      return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool IsModifierCreatedByConn()
    {
      return m_proxy.IsModifierCreatedByConn();
    }

    public virtual System.Collections.Generic.IList<Guid> GetConnectionInputIds()
    {
      System.Collections.Generic.IList<Guid> result = null;
      // Same Guid list conversion as GetModifiers.
      global::Module1.System_Guid_IListToManagedList(m_proxy.GetConnectionInputIds(), ref result, null);
      return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool HasNonModifierSubelements()
    {
      return m_proxy.HasNonModifierSubelements();
    }

    public virtual void GetSubelementsIds(out System.Collections.Generic.IList<Guid> subelementsIds, out System.Collections.Generic.IList<int> subelementsKeys, out System.Collections.Generic.IList<Guid> directParentIds)
    {
      System.Collections.Generic.IList<Guid> subelementsIds__tmp, directParentIds__tmp;
      System.Collections.Generic.IList<int> subelementsKeys__tmp;
      m_proxy.GetSubelementsIds(out subelementsIds__tmp, out subelementsKeys__tmp, out directParentIds__tmp);
      // C# treats out parameters as unassigned until set, and the converters take them by ref, so
      // all three are cleared before conversion; the methods below repeat this pattern.
      subelementsIds = null; subelementsKeys = null; directParentIds = null;
      global::Module1.System_Guid_IListToManagedList(subelementsIds__tmp, ref subelementsIds, null);
      global::Module1.System_Int32_IListToManagedList(subelementsKeys__tmp, ref subelementsKeys, null);
      global::Module1.System_Guid_IListToManagedList(directParentIds__tmp, ref directParentIds, null);
    }

    /// <summary>
    /// ElementIdProxy_ConvertProxyToPublic_IfNecessary fills result from the native id, and result
    /// starts null so it can be passed by ref.
    /// </summary>
    public virtual ElementId GetDriverId()
    {
      ElementId result = null;
      global::Module1.ElementIdProxy_ConvertProxyToPublic_IfNecessary(m_proxy.GetDriverId(), ref result);
      return result;
    }

    public virtual ParameterValue GetParameterValue(ElementId paramId)
    {
      ParameterValue result = null;
      // The parameter id is lowered before the call and the native value raised into result
      // afterwards, in one statement.
      global::Module1.ParameterValueProxy_ConvertProxyToPublic_IfNecessary(m_proxy.GetParameterValue(paramId == null ? null : paramId.getProxy()), ref result);
      return result;
    }

    /// <summary>
    /// The cast to object makes the null test a reference comparison, so any == operator that
    /// ParameterValue defines is not involved.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool SetParameterValue(ElementId paramId, ParameterValue value)
    {
      return m_proxy.SetParameterValue(paramId == null ? null : paramId.getProxy(), (object)value == null ? null : value.getProxy());
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool IsParameterModifiable(ElementId paramId)
    {
      return m_proxy.IsParameterModifiable(paramId == null ? null : paramId.getProxy());
    }

    public virtual CurveLoop GetCurveLoop()
    {
      CurveLoop result = null;
      global::Module1.CurveLoopProxy_ConvertProxyToPublic_IfNecessary(m_proxy.GetCurveLoop(), ref result);
      return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool GetNormal(out XYZ normal)
    {
      Autodesk.Revit.Proxy.DB.XYZProxy normal__tmp;
      // The flag and the normal are independent, and the normal is converted whether or not the
      // call succeeds.
      bool result = m_proxy.GetNormal(out normal__tmp);
      normal = null;
      global::Module1.XYZProxy_ConvertProxyToPublic_IfNecessary(normal__tmp, ref normal);
      return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool IsEditable()
    {
      return m_proxy.IsEditable();
    }

    public virtual void ListParams(out System.Collections.Generic.IList<ElementId> paramIds)
    {
      System.Collections.Generic.IList<Autodesk.Revit.Proxy.DB.ElementIdProxy> paramIds__tmp;
      // ListParams and ListAllParams differ only in which native method fills the list; both raise
      // the ids into public ElementIds.
      m_proxy.ListParams(out paramIds__tmp);
      paramIds = null;
      global::Module1.ElementIdProxy_ProxyIListToManagedList(paramIds__tmp, ref paramIds, null);
    }

    public virtual void ListAllParams(out System.Collections.Generic.IList<ElementId> paramIds)
    {
      System.Collections.Generic.IList<Autodesk.Revit.Proxy.DB.ElementIdProxy> paramIds__tmp;
      m_proxy.ListAllParams(out paramIds__tmp);
      paramIds = null;
      global::Module1.ElementIdProxy_ProxyIListToManagedList(paramIds__tmp, ref paramIds, null);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool IsParameterValid(ElementId paramId)
    {
      return m_proxy.IsParameterValid(paramId == null ? null : paramId.getProxy());
    }

    /// <summary>
    /// The native value is returned as GeomObjectType with no conversion helper.
    /// </summary>
    public virtual GeomObjectType GetObjectType()
    {
      return m_proxy.GetObjectType();
    }

    public virtual int GetSubelementKey()
    {
      return m_proxy.GetSubelementKey();
    }

    /// <summary>
    /// Same id list conversion as ListParams, for idsToDelete.
    /// </summary>
    public virtual void GetDeletionChildrenIds(out System.Collections.Generic.IList<ElementId> idsToDelete)
    {
      System.Collections.Generic.IList<Autodesk.Revit.Proxy.DB.ElementIdProxy> idsToDelete__tmp;
      m_proxy.GetDeletionChildrenIds(out idsToDelete__tmp);
      idsToDelete = null;
      global::Module1.ElementIdProxy_ProxyIListToManagedList(idsToDelete__tmp, ref idsToDelete, null);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool GetGraphicsForBoundingBox(out System.Collections.Generic.IList<GeometryObject> fineGrep)
    {
      System.Collections.Generic.IList<Autodesk.Revit.Proxy.DB.GeometryObjectProxy> fineGrep__tmp;
      // Only the fine level exists here, and its list is converted whether or not the call
      // succeeded.
      bool result = m_proxy.GetGraphicsForBoundingBox(out fineGrep__tmp);
      fineGrep = null;
      global::Module1.GeometryObject_ProxyIListToManagedList(fineGrep__tmp, ref fineGrep, null);
      return result;
    }

    public virtual Guid GetConnectionTypeGuid()
    {
      return m_proxy.GetConnectionTypeGuid();
    }

    /// <summary>
    /// Native SteelInputMemberInfoProxy records become public SteelInputMemberInfo objects.
    /// </summary>
    public virtual void GetConnectedElements(out System.Collections.Generic.IList<SteelInputMemberInfo> elementIds)
    {
      System.Collections.Generic.IList<Autodesk.Revit.Proxy.DB.Steel.SteelInputMemberInfoProxy> elementIds__tmp;
      m_proxy.GetConnectedElements(out elementIds__tmp);
      elementIds = null;
      global::Module1.SteelInputMemberInfoProxy_ProxyIListToManagedList(elementIds__tmp, ref elementIds, null);
    }

    public virtual void ElementHardChanged()
    {
      m_proxy.ElementHardChanged();
    }

    #region IDisposable Support
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if(disposing)
      {
        ReleaseUnmanagedResources(true);
      }
      else
      {
        ReleaseUnmanagedResources(false);
      }
    }

    /// <summary>
    /// Releases the native wrapper through Dispose(true), then suppresses the finalizer, whose
    /// release path frees nothing.
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      System.GC.SuppressFinalize(this);
    }
    #endregion
  }
}
