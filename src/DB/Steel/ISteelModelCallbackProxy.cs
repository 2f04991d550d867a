/*
 * Presents a native steel model callback, held as an ISteelModelCallbackNativeWrapper, to managed
 * code as an ISteelModelCallback. Each callback lowers its public arguments before forwarding.
 * Document, ElementId and XYZ go through getProxy() with null kept as null, and lists, sets and
 * dictionaries go through global Module1 conversion helpers into proxy collections. Results and
 * out values come back the other way, raised into public objects by the matching helpers, while
 * Guids, strings, ints, flags, enum values and pointers pass through unchanged. Dispose() releases
 * the native wrapper.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.Proxy.DB.Steel;
using Autodesk.Revit.Proxy.DB;

namespace Autodesk.Revit.DB.Steel
{
  internal class ISteelModelCallbackProxy : Autodesk.Revit.DB.Steel.ISteelModelCallback, IDisposable
  {
    private Autodesk.Revit.Proxy.DB.Steel.ISteelModelCallbackNativeWrapper m_proxy;

    /// <summary>
    /// A wrapper of another type, or null, leaves m_proxy null, so any callback then throws
    /// NullReferenceException.
    /// </summary>
    internal ISteelModelCallbackProxy( object pNativeWrapper )
    {
      m_proxy = pNativeWrapper as Autodesk.Revit.Proxy.DB.Steel.ISteelModelCallbackNativeWrapper;
    }

    ~ISteelModelCallbackProxy() { ReleaseUnmanagedResources(false); }

    protected virtual void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if(disposing)
      {
        if(m_proxy != null)
          m_proxy.Dispose();
      }
    }

    internal Autodesk.Revit.Proxy.DB.Steel.ISteelModelCallbackNativeWrapper getProxy()
    {
      return m_proxy;
    }

    internal Autodesk.Revit.Proxy.DB.Steel.ISteelModelCallbackNativeWrapper getProxyAsISteelModelCallbackBase()
    {
      return m_proxy;
    }

    #region ISteelModelCallback Members
    /// <summary>
    /// The native element comes back as the add-in object it wraps, or else as a new public proxy.
    /// </summary>
    public virtual ISteelElement GetObject(Document doc, Guid uid)
    {
      // retValue starts null because the helper takes it by ref; doc is lowered and uid passed as
      // is.
      ISteelElement retValue = null;
      global::Module1.ISteelElement_ConvertNativeToProxy_IfNecessary(m_proxy.GetObject(doc == null ? null : doc.getProxy(), uid), ref retValue);
      return retValue;
    }

    public virtual void ElementsDeleted(Document doc, System.Collections.Generic.IList<Guid> arrUidsDeleted)
    {
      // The public Guid list goes through System_Guid_IListToNativeList into arrUidsDeletedProxy
      // before reaching the native side.
      System.Collections.Generic.IList<Guid> arrUidsDeletedProxy = null;
      global::Module1.System_Guid_IListToNativeList(arrUidsDeleted, ref arrUidsDeletedProxy, null);
      m_proxy.ElementsDeleted(doc == null ? null : doc.getProxy(), arrUidsDeletedProxy);
    }

    public virtual void OnCopyElements(Document SourceDoc, System.Collections.Generic.ISet<ElementId> arrIdsCopied, Guid cutId)
    {
      // The copied id set is converted to a set of ElementIdProxy; cutId passes through unchanged,
      // as it does in InitializeTargetDoc and OnPasteElements.
      System.Collections.Generic.ISet<ElementIdProxy> arrIdsCopiedProxy = null;
      global::Module1.ElementId_ISetConversion_ToProxy(arrIdsCopied, ref arrIdsCopiedProxy, null);
      m_proxy.OnCopyElements(SourceDoc == null ? null : SourceDoc.getProxy(), arrIdsCopiedProxy, cutId);
    }

    public virtual void InitializeTargetDoc(Document TargetDoc, Guid cutId)
    {
      m_proxy.InitializeTargetDoc(TargetDoc == null ? null : TargetDoc.getProxy(), cutId);
    }

    public virtual void OnPasteElements(Document TargetDoc, Guid cutId, System.Collections.Generic.IDictionary<ElementId, ElementId> idsMap)
    {
      // The id map is converted by ElementId_IDictionaryConversion_ToProxy into a dictionary keyed
      // and valued by ElementIdProxy before the native call.
      System.Collections.Generic.IDictionary<ElementIdProxy, ElementIdProxy> idsMapProxy = null;
      global::Module1.ElementId_IDictionaryConversion_ToProxy(idsMap, ref idsMapProxy, null);
      m_proxy.OnPasteElements(TargetDoc == null ? null : TargetDoc.getProxy(), cutId, idsMapProxy);
    }

    public virtual void OnReplaceDummyParents(Document TargetDoc, ElementId elemId, [MarshalAs(UnmanagedType.U1)] bool bAccepted, System.Collections.Generic.IDictionary<Guid, Guid> idsMap)
    {
      // This map holds Guids on both sides, yet it still goes through
      // System_Guid_IDictionaryConversion_ToProxy into a separate dictionary of the same type;
      // elemId and the flag are forwarded alongside it.
      System.Collections.Generic.IDictionary<Guid, Guid> idsMapProxy = null;
      global::Module1.System_Guid_IDictionaryConversion_ToProxy(idsMap, ref idsMapProxy, null);
      m_proxy.OnReplaceDummyParents(TargetDoc == null ? null : TargetDoc.getProxy(), elemId == null ? null : elemId.getProxy(), bAccepted, idsMapProxy);
    }

    public virtual void AfterReplaceDummyParents(Document TargetDoc)
    {
      m_proxy.AfterReplaceDummyParents(TargetDoc == null ? null : TargetDoc.getProxy());
    }

    public virtual void OnCutWillBeDestroyed(Guid cutd)
    {
      m_proxy.OnCutWillBeDestroyed(cutd);
    }

    /// <summary>
    /// The model id string and the count of changes pass through as given; only the document is
    /// lowered.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool ReloadLatest(Document doc, string strCentralExtModelId, int nChangesAlreadySyncd)
    {
      return m_proxy.ReloadLatest(doc == null ? null : doc.getProxy(), strCentralExtModelId, nChangesAlreadySyncd);
    }

    /// <summary>
    /// PrepareForCheckin, ProjectBecomesCentral and SaveModelData return the native flag as is.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool PrepareForCheckin(Document doc)
    {
      return m_proxy.PrepareForCheckin(doc == null ? null : doc.getProxy());
    }

    public virtual void CheckinEnded(Document doc)
    {
      m_proxy.CheckinEnded(doc == null ? null : doc.getProxy());
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool ProjectBecomesCentral(Document doc)
    {
      return m_proxy.ProjectBecomesCentral(doc == null ? null : doc.getProxy());
    }

    public virtual void UpdateExternalModel(Document doc)
    {
      m_proxy.UpdateExternalModel(doc == null ? null : doc.getProxy());
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool SaveModelData(Document doc)
    {
      return m_proxy.SaveModelData(doc == null ? null : doc.getProxy());
    }

    /// <summary>
    /// This overload takes input members and a pick point; the next one takes curve loops, input
    /// members and a normal, and the last one only the type. In the first two, the native call
    /// writes subelementId straight into the caller's out parameter.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool CreateExternalElement(Document doc, ElementId id, GeomObjectType type, System.Collections.Generic.IList<SteelInputMemberInfo> parents, XYZ pickPoint, out int subelementId)
    {
      System.Collections.Generic.IList<SteelInputMemberInfoProxy> parentsProxy = null;
      global::Module1.SteelInputMemberInfo_IListToProxyList(parents, ref parentsProxy, null);
      return m_proxy.CreateExternalElement(doc == null ? null : doc.getProxy(), id == null ? null : id.getProxy(), type, parentsProxy, pickPoint == null ? null : pickPoint.getProxy(), out subelementId);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool CreateExternalElement(Document doc, ElementId id, GeomObjectType type, System.Collections.Generic.IList<CurveLoop> crvLoop, System.Collections.Generic.IList<SteelInputMemberInfo> parents, XYZ normal, out int subelementId)
    {
      // crvLoop is converted into a list of CurveLoopProxy and parents into
      // SteelInputMemberInfoProxy records before the native call.
      System.Collections.Generic.IList<CurveLoopProxy> crvLoopProxy = null;
      System.Collections.Generic.IList<SteelInputMemberInfoProxy> parentsProxy = null;
      global::Module1.CurveLoopProxy_IListToManagedList(crvLoop, ref crvLoopProxy, null);
      global::Module1.SteelInputMemberInfo_IListToProxyList(parents, ref parentsProxy, null);
      return m_proxy.CreateExternalElement(doc == null ? null : doc.getProxy(), id == null ? null : id.getProxy(), type, crvLoopProxy, parentsProxy, normal == null ? null : normal.getProxy(), out subelementId);
    }

    /// <summary>
    /// No out subelement id here; only the lowered doc and id and the type go through.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool CreateExternalElement(Document doc, ElementId id, GeomObjectType type)
    {
      return m_proxy.CreateExternalElement(doc == null ? null : doc.getProxy(), id == null ? null : id.getProxy(), type);
    }

    /// <summary>
    /// The input members go in as native records; the rejected ones come back as public objects.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool CreateUserConnectionTemplate(Document ADoc, ElementId connectionId, System.Collections.Generic.IList<SteelInputMemberInfo> drivenMembers, System.Collections.Generic.IList<SteelInputMemberInfo> removedDrivenMembers, [MarshalAs(UnmanagedType.U1)] bool creationMode, out System.IntPtr templateData, out int nTemplateDataSize, out Guid templateHash, out Guid templateUniqueId, out System.Collections.Generic.IList<SteelInputMemberInfo> rejectedComponents)
    {
      System.Collections.Generic.IList<SteelInputMemberInfoProxy> drivenMembersProxy = null;
      System.Collections.Generic.IList<SteelInputMemberInfoProxy> removedDrivenMembersProxy = null;
      // Left unassigned because the native call fills it through out.
      System.Collections.Generic.IList<SteelInputMemberInfoProxy> rejectedComponentsProxy;
      global::Module1.SteelInputMemberInfo_IListToProxyList(drivenMembers, ref drivenMembersProxy, null);
      global::Module1.SteelInputMemberInfo_IListToProxyList(removedDrivenMembers, ref removedDrivenMembersProxy, null);
      // templateData, nTemplateDataSize, templateHash and templateUniqueId are written by the
      // native call straight into the caller's out parameters; templateData is a raw pointer with
      // a separate size, not a managed buffer.
      bool retValue = m_proxy.CreateUserConnectionTemplate(ADoc == null ? null : ADoc.getProxy(), connectionId == null ? null : connectionId.getProxy(), drivenMembersProxy, removedDrivenMembersProxy, creationMode, out templateData, out nTemplateDataSize, out templateHash, out templateUniqueId, out rejectedComponentsProxy);
      // Cleared so it is assigned before being passed by ref to the converter.
      rejectedComponents = null;
      global::Module1.SteelInputMemberInfoProxy_ProxyIListToManagedList(rejectedComponentsProxy, ref rejectedComponents, null);
      return retValue;
    }

    public virtual void FreeBuffer(System.IntPtr buffer)
    {
      // Passes the raw pointer to the native wrapper as given.
      m_proxy.FreeBuffer(buffer);
    }

    public virtual void DelayedPropagationStarted(Document doc)
    {
      // DelayedPropagationStarted and DelayedPropagationEnded forward only the lowered document.
      m_proxy.DelayedPropagationStarted(doc == null ? null : doc.getProxy());
    }

    public virtual void DelayedPropagationEnded(Document doc)
    {
      m_proxy.DelayedPropagationEnded(doc == null ? null : doc.getProxy());
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool AddFabricationDataFromUpgrader(Document doc, System.Collections.Generic.ISet<ElementId> ids)
    {
      // The id set is converted to a proxy set, and the native flag is returned.
      System.Collections.Generic.ISet<ElementIdProxy> idsProxy = null;
      global::Module1.ElementId_ISetConversion_ToProxy(ids, ref idsProxy, null);
      return m_proxy.AddFabricationDataFromUpgrader(doc == null ? null : doc.getProxy(), idsProxy);
    }

    public virtual System.Collections.Generic.IList<ElementId> AddFabricationData(Document doc, System.Collections.Generic.IList<ElementId> ids)
    {
      // The ids go out as a proxy list; retValue starts null and is filled by
      // ElementIdProxy_ProxyIListToManagedList from the list the native call returns.
      System.Collections.Generic.IList<ElementIdProxy> idsProxy = null;
      System.Collections.Generic.IList<ElementId> retValue = null;
      global::Module1.ElementId_IListToProxyList(ids, ref idsProxy, null);
      global::Module1.ElementIdProxy_ProxyIListToManagedList(m_proxy.AddFabricationData(doc == null ? null : doc.getProxy(), idsProxy), ref retValue, null);
      return retValue;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool IsInputElementForADetailedConnection(Document doc, ElementId inputElementId)
    {
      return m_proxy.IsInputElementForADetailedConnection(doc == null ? null : doc.getProxy(), inputElementId == null ? null : inputElementId.getProxy());
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool BreakConnection(Document doc, ElementId id)
    {
      return m_proxy.BreakConnection(doc == null ? null : doc.getProxy(), id == null ? null : id.getProxy());
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool ConnectionTypeOrInputChanged(Document doc, ElementId id)
    {
      return m_proxy.ConnectionTypeOrInputChanged(doc == null ? null : doc.getProxy(), id == null ? null : id.getProxy());
    }

    public virtual void ExecuteDelayedTask(Document doc)
    {
      m_proxy.ExecuteDelayedTask(doc == null ? null : doc.getProxy());
    }

    public virtual void ExecuteConnectionUpdate(Document doc, string connectionUid, string strData)
    {
      // Both strings are passed as given.
      m_proxy.ExecuteConnectionUpdate(doc == null ? null : doc.getProxy(), connectionUid, strData);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool IsAnyTaskInProgress(Document document)
    {
      return m_proxy.IsAnyTaskInProgress(document == null ? null : document.getProxy());
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool IsAnyTaskInProgressForElement(Document document, Guid elemUId)
    {
      return m_proxy.IsAnyTaskInProgressForElement(document == null ? null : document.getProxy(), elemUId);
    }

    public virtual ElementId GetDefaultMaterialId(Document document, GeomObjectType type)
    {
      ElementId retValue = null;
      // The native material id is raised into a public ElementId by
      // ElementIdProxy_ConvertProxyToPublic_IfNecessary.
      global::Module1.ElementIdProxy_ConvertProxyToPublic_IfNecessary(m_proxy.GetDefaultMaterialId(document == null ? null : document.getProxy(), type), ref retValue);
      return retValue;
    }

    public virtual void GetElementsToCheckout(Document document, out System.Collections.Generic.ISet<ElementId> ids)
    {
      // The native call fills idsProxy through out. The public set is then built from it with
      // ElementId_ISetConversion_FromProxy, the reverse of the set conversion used by
      // OnCopyElements.
      System.Collections.Generic.ISet<ElementIdProxy> idsProxy;
      m_proxy.GetElementsToCheckout(document == null ? null : document.getProxy(), out idsProxy);
      ids = null;
      global::Module1.ElementId_ISetConversion_FromProxy(idsProxy, ref ids, null);
    }

    public virtual int GetCodeCheckStatus(Document document, ElementId connectionId)
    {
      // The status is the native int, returned as is.
      return m_proxy.GetCodeCheckStatus(document == null ? null : document.getProxy(), connectionId == null ? null : connectionId.getProxy());
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool CreateUndoItemForSteelElementsChanges(Document document)
    {
      return m_proxy.CreateUndoItemForSteelElementsChanges(document == null ? null : document.getProxy());
    }

    public virtual void OnUndo(Document document, Guid uid)
    {
      // Only the document is lowered; uid is forwarded as is, as in OnRedo and ClearUndoItemInfo.
      m_proxy.OnUndo(document == null ? null : document.getProxy(), uid);
    }

    public virtual void OnRedo(Document document, Guid uid)
    {
      m_proxy.OnRedo(document == null ? null : document.getProxy(), uid);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool AreChangesRegistered(Document document)
    {
      return m_proxy.AreChangesRegistered(document == null ? null : document.getProxy());
    }

    public virtual void GetSubelementInfo(Document document, Guid uid, out ElementId parendId, out int subelementKey)
    {
      // The native call writes subelementKey straight into the caller's out parameter, while the
      // parent id comes back as a proxy and is raised to a public ElementId.
      ElementIdProxy parendIdProxy;
      m_proxy.GetSubelementInfo(document == null ? null : document.getProxy(), uid, out parendIdProxy, out subelementKey);
      parendId = null;
      global::Module1.ElementIdProxy_ConvertProxyToPublic_IfNecessary(parendIdProxy, ref parendId);
    }

    public virtual void ClearUndoItemInfo(Document document, Guid uid)
    {
      m_proxy.ClearUndoItemInfo(document == null ? null : document.getProxy(), uid);
    }
    #endregion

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
    /// Releases the native wrapper through Dispose(true) and then suppresses the finalizer, whose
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
