/*
 * Adapts a managed ISteelModelCallback implementation to the proxy-typed ISteelModelCallbackBase,
 * so calls that arrive with DocumentProxy, ElementIdProxy, XYZProxy and proxy collections reach
 * the managed object as Document, ElementId, XYZ and managed collections. Each forwarding method
 * follows the same path. It converts the document, id, point and collection arguments into locals
 * that start as null, calls the same-named method on m_managedInstance, then converts any return
 * or out value back into proxy form. Type proxies such as GeomObjectTypeProxy, along with Guids,
 * strings, ints, bools and IntPtrs, pass through unchanged. The only state is the managed instance
 * given to the constructor, and ISteelModelCallbackInterfaceWrapperCreator registers itself for
 * the interface type so it can build these wrappers.
 */
using System;
using System.Resources;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Visual;
using Autodesk.Revit.UI;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.Proxy.DB.Steel;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy;

namespace Autodesk.Revit.DB.Steel
{
  /// <summary>
  /// This class represents a wrapper class for Managed ISteelModelCallback
  /// </summary>
  /// <remarks>
  /// This class creates a link between native code and managed code. Its purpose is to store
  /// reference to instance of the corresponding managed class and forward the calls to it.
  /// </remarks>
  internal class ISteelModelCallbackManagedWrapper : ISteelModelCallbackBase
  {
    #region fields, constructors
    /// <summary>
    /// instance of Managed class that must implements ISteelModelCallback
    /// </summary>
    protected ISteelModelCallback m_managedInstance;
    /// <summary>
    /// Constructor that creates link between this class and corresponding managed class.
    /// </summary>
    /// <param name="managedInstance">instance of corresponding managed class</param>
    internal ISteelModelCallbackManagedWrapper(ISteelModelCallback managedInstance)
    {
      // Stored without a null check, and every forwarding method dereferences it, so a wrapper
      // built from null fails on its first call; the creator below only ever passes a non-null
      // instance.
      m_managedInstance = managedInstance;
    }

    #endregion

    #region ISteelModelCallback Members
    /// <summary>
    /// The uid is passed unchanged, and the managed element the callback returns is handed back
    /// wrapped rather than as the raw ISteelElement.
    /// </summary>
    public virtual ISteelElementBase GetObject(Autodesk.Revit.Proxy.DB.DocumentProxy doc, System.Guid uid)
    {
      ISteelElementBase retValueISteelElementBase = null;
      Document docDocument = null;
      // The Document handed to the managed callback is whatever m_callGetProxyFromNative leaves in
      // this local, which starts as null; every document-taking method below repeats this step.
      doc.m_callGetProxyFromNative(doc, ref docDocument);
      ISteelElement retValue = m_managedInstance.GetObject(docDocument, uid);
      // createManagedWrapper turns the managed ISteelElement into the ISteelElementBase the native
      // side expects; if it leaves the local untouched, the caller receives null.
      ManagedWrapperUtilities.createManagedWrapper(retValue, ref retValueISteelElementBase);

      return retValueISteelElementBase;
    }

    public virtual void ElementsDeleted(Autodesk.Revit.Proxy.DB.DocumentProxy doc, System.Collections.Generic.IList<System.Guid> arrUidsDeleted)
    {
      System.Collections.Generic.IList<System.Guid> arrUidsDeletedSystem_Collections_Generic_IList1 = null;
      Document docDocument = null;
      doc.m_callGetProxyFromNative(doc, ref docDocument);
      // The Guid list is rebuilt through createProxyList before the call, so the managed callback
      // sees the list the helper produced, not the incoming IList instance itself.
      ManagedWrapperUtilities.createProxyList(arrUidsDeleted, ref arrUidsDeletedSystem_Collections_Generic_IList1, null);
      m_managedInstance.ElementsDeleted(docDocument, arrUidsDeletedSystem_Collections_Generic_IList1);
    }

    public virtual void OnCopyElements(Autodesk.Revit.Proxy.DB.DocumentProxy SourceDoc, System.Collections.Generic.ISet<Autodesk.Revit.Proxy.DB.ElementIdProxy> arrIdsCopied, System.Guid cutId)
    {
      System.Collections.Generic.ISet<ElementId> arrIdsCopiedSystem_Collections_Generic_ISet1 = null;
      Document SourceDocDocument = null;
      SourceDoc.m_callGetProxyFromNative(SourceDoc, ref SourceDocDocument);
      // Sets of copied ids go through createProxySet rather than createProxyList, so each
      // ElementIdProxy member becomes an ElementId in an ISet.
      ManagedWrapperUtilities.createProxySet(arrIdsCopied, ref arrIdsCopiedSystem_Collections_Generic_ISet1, null);
      // The cut id is forwarded as received.
      m_managedInstance.OnCopyElements(SourceDocDocument, arrIdsCopiedSystem_Collections_Generic_ISet1, cutId);
    }

    public virtual void InitializeTargetDoc(Autodesk.Revit.Proxy.DB.DocumentProxy TargetDoc, System.Guid cutId)
    {
      Document TargetDocDocument = null;
      TargetDoc.m_callGetProxyFromNative(TargetDoc, ref TargetDocDocument);
      m_managedInstance.InitializeTargetDoc(TargetDocDocument, cutId);
    }

    public virtual void OnPasteElements(Autodesk.Revit.Proxy.DB.DocumentProxy TargetDoc, System.Guid cutId, System.Collections.Generic.IDictionary<Autodesk.Revit.Proxy.DB.ElementIdProxy, Autodesk.Revit.Proxy.DB.ElementIdProxy> idsMap)
    {
      System.Collections.Generic.IDictionary<ElementId, ElementId> idsMapSystem_Collections_Generic_IDictionary1 = null;
      Document TargetDocDocument = null;
      TargetDoc.m_callGetProxyFromNative(TargetDoc, ref TargetDocDocument);
      // createProxyMap rebuilds the id-to-id dictionary with ElementId keys and values, keeping
      // the pairing of each source id with its pasted id.
      ManagedWrapperUtilities.createProxyMap(idsMap, ref idsMapSystem_Collections_Generic_IDictionary1, null);
      m_managedInstance.OnPasteElements(TargetDocDocument, cutId, idsMapSystem_Collections_Generic_IDictionary1);
    }

    /// <summary>
    /// Takes three kinds of conversion in one call: the document through the FromNative helper, the
    /// single element id through the FromManaged helper, and the Guid map through createProxyMap;
    /// bAccepted is forwarded as a plain bool.
    /// </summary>
    public virtual void OnReplaceDummyParents(Autodesk.Revit.Proxy.DB.DocumentProxy TargetDoc, Autodesk.Revit.Proxy.DB.ElementIdProxy elemId, bool bAccepted, System.Collections.Generic.IDictionary<System.Guid, System.Guid> idsMap)
    {
      System.Collections.Generic.IDictionary<System.Guid, System.Guid> idsMapSystem_Collections_Generic_IDictionary1 = null;
      ElementId elemIdElementId = null;
      Document TargetDocDocument = null;
      TargetDoc.m_callGetProxyFromNative(TargetDoc, ref TargetDocDocument);
      elemId.m_callGetProxyFromManaged(elemId, ref elemIdElementId);
      // Even though keys and values are already Guids, the map is still rebuilt through
      // createProxyMap rather than passed directly.
      ManagedWrapperUtilities.createProxyMap(idsMap, ref idsMapSystem_Collections_Generic_IDictionary1, null);
      m_managedInstance.OnReplaceDummyParents(TargetDocDocument, elemIdElementId, bAccepted, idsMapSystem_Collections_Generic_IDictionary1);
    }

    public virtual void AfterReplaceDummyParents(Autodesk.Revit.Proxy.DB.DocumentProxy TargetDoc)
    {
      Document TargetDocDocument = null;
      TargetDoc.m_callGetProxyFromNative(TargetDoc, ref TargetDocDocument);
      m_managedInstance.AfterReplaceDummyParents(TargetDocDocument);
    }

    public virtual void OnCutWillBeDestroyed(System.Guid cutd)
    {
      // No document is involved here, so the Guid is the only argument and nothing is converted.
      m_managedInstance.OnCutWillBeDestroyed(cutd);
    }

    public virtual bool ReloadLatest(Autodesk.Revit.Proxy.DB.DocumentProxy doc, string strCentralExtModelId, int nChangesAlreadySyncd)
    {
      Document docDocument = null;
      doc.m_callGetProxyFromNative(doc, ref docDocument);
      // The model id string and the count of already synced changes pass through unchanged, and
      // the managed bool result is returned as is.
      return m_managedInstance.ReloadLatest(docDocument, strCentralExtModelId, nChangesAlreadySyncd);
    }

    public virtual bool PrepareForCheckin(Autodesk.Revit.Proxy.DB.DocumentProxy doc)
    {
      Document docDocument = null;
      doc.m_callGetProxyFromNative(doc, ref docDocument);
      return m_managedInstance.PrepareForCheckin(docDocument);
    }

    public virtual void CheckinEnded(Autodesk.Revit.Proxy.DB.DocumentProxy doc)
    {
      Document docDocument = null;
      doc.m_callGetProxyFromNative(doc, ref docDocument);
      m_managedInstance.CheckinEnded(docDocument);
    }

    public virtual bool ProjectBecomesCentral(Autodesk.Revit.Proxy.DB.DocumentProxy doc)
    {
      Document docDocument = null;
      doc.m_callGetProxyFromNative(doc, ref docDocument);
      return m_managedInstance.ProjectBecomesCentral(docDocument);
    }

    public virtual void UpdateExternalModel(Autodesk.Revit.Proxy.DB.DocumentProxy doc)
    {
      Document docDocument = null;
      doc.m_callGetProxyFromNative(doc, ref docDocument);
      m_managedInstance.UpdateExternalModel(docDocument);
    }

    public virtual bool SaveModelData(Autodesk.Revit.Proxy.DB.DocumentProxy doc)
    {
      Document docDocument = null;
      doc.m_callGetProxyFromNative(doc, ref docDocument);
      return m_managedInstance.SaveModelData(docDocument);
    }

    /// <summary>
    /// Overload with a parent list and a pick point; its result and the subelement id both come
    /// from the managed call.
    /// </summary>
    public virtual bool CreateExternalElement(Autodesk.Revit.Proxy.DB.DocumentProxy doc, Autodesk.Revit.Proxy.DB.ElementIdProxy id, Autodesk.Revit.Proxy.DB.Steel.GeomObjectTypeProxy type, System.Collections.Generic.IList<Autodesk.Revit.Proxy.DB.Steel.SteelInputMemberInfoProxy> parents, Autodesk.Revit.Proxy.DB.XYZProxy pickPoint, out int subelementId)
    {
      XYZ pickPointXYZ = null;
      System.Collections.Generic.IList<SteelInputMemberInfo> parentsSystem_Collections_Generic_IList1 = null;
      ElementId idElementId = null;
      bool retValue;
      int subelementIdint;
      Document docDocument = null;
      doc.m_callGetProxyFromNative(doc, ref docDocument);
      // Element ids and points use m_callGetProxyFromManaged, a different helper from the one used
      // for documents.
      id.m_callGetProxyFromManaged(id, ref idElementId);
      ManagedWrapperUtilities.createProxyList(parents, ref parentsSystem_Collections_Generic_IList1, null);
      pickPoint.m_callGetProxyFromManaged(pickPoint, ref pickPointXYZ);
      // type is handed over still as GeomObjectTypeProxy, since the managed interface takes that
      // type directly.
      retValue = m_managedInstance.CreateExternalElement(docDocument, idElementId, type, parentsSystem_Collections_Generic_IList1, pickPointXYZ, out subelementIdint);
      // The out value lands in a local first and is copied to the caller only after the managed
      // call returns; this copy is what gives subelementId its required assignment on the normal
      // return path.
      subelementId = subelementIdint;
      return retValue;
    }

    public virtual bool CreateExternalElement(Autodesk.Revit.Proxy.DB.DocumentProxy doc, Autodesk.Revit.Proxy.DB.ElementIdProxy id, Autodesk.Revit.Proxy.DB.Steel.GeomObjectTypeProxy type, System.Collections.Generic.IList<Autodesk.Revit.Proxy.DB.CurveLoopProxy> crvLoop, System.Collections.Generic.IList<Autodesk.Revit.Proxy.DB.Steel.SteelInputMemberInfoProxy> parents, Autodesk.Revit.Proxy.DB.XYZProxy normal, out int subelementId)
    {
      XYZ normalXYZ = null;
      System.Collections.Generic.IList<SteelInputMemberInfo> parentsSystem_Collections_Generic_IList1 = null;
      System.Collections.Generic.IList<CurveLoop> crvLoopSystem_Collections_Generic_IList1 = null;
      ElementId idElementId = null;
      bool retValue;
      int subelementIdint;
      Document docDocument = null;
      doc.m_callGetProxyFromNative(doc, ref docDocument);
      id.m_callGetProxyFromManaged(id, ref idElementId);
      // The curve loops are converted before the parents, each into its own local, and the normal
      // vector is converted last.
      ManagedWrapperUtilities.createProxyList(crvLoop, ref crvLoopSystem_Collections_Generic_IList1, null);
      ManagedWrapperUtilities.createProxyList(parents, ref parentsSystem_Collections_Generic_IList1, null);
      normal.m_callGetProxyFromManaged(normal, ref normalXYZ);
      retValue = m_managedInstance.CreateExternalElement(docDocument, idElementId, type, crvLoopSystem_Collections_Generic_IList1, parentsSystem_Collections_Generic_IList1, normalXYZ, out subelementIdint);
      subelementId = subelementIdint;
      return retValue;
    }

    /// <summary>
    /// Simplest overload: only the document and element id need converting, and the bool result is
    /// returned directly.
    /// </summary>
    public virtual bool CreateExternalElement(Autodesk.Revit.Proxy.DB.DocumentProxy doc, Autodesk.Revit.Proxy.DB.ElementIdProxy id, Autodesk.Revit.Proxy.DB.Steel.GeomObjectTypeProxy type)
    {
      ElementId idElementId = null;
      Document docDocument = null;
      doc.m_callGetProxyFromNative(doc, ref docDocument);
      id.m_callGetProxyFromManaged(id, ref idElementId);
      return m_managedInstance.CreateExternalElement(docDocument, idElementId, type);
    }

    /// <summary>
    /// Two input lists go in and five out values come back; the buffer pointer, its size and the
    /// two Guids are plain values, while the rejected list needs converting back to proxies.
    /// </summary>
    public virtual bool CreateUserConnectionTemplate(Autodesk.Revit.Proxy.DB.DocumentProxy ADoc, Autodesk.Revit.Proxy.DB.ElementIdProxy connectionId, System.Collections.Generic.IList<Autodesk.Revit.Proxy.DB.Steel.SteelInputMemberInfoProxy> drivenMembers, System.Collections.Generic.IList<Autodesk.Revit.Proxy.DB.Steel.SteelInputMemberInfoProxy> removedDrivenMembers, bool creationMode, out System.IntPtr templateData, out int nTemplateDataSize, out System.Guid templateHash, out System.Guid templateUniqueId, out System.Collections.Generic.IList<Autodesk.Revit.Proxy.DB.Steel.SteelInputMemberInfoProxy> rejectedComponents)
    {
      System.Collections.Generic.IList<SteelInputMemberInfo> drivenMembersSystem_Collections_Generic_IList1 = null;
      System.Collections.Generic.IList<SteelInputMemberInfo> removedDrivenMembersSystem_Collections_Generic_IList1 = null;
      System.Collections.Generic.IList<SteelInputMemberInfo> rejectedComponentsSystem_Collections_Generic_IList1 = null;
      ElementId connectionIdElementId = null;
      bool retValue;
      int nTemplateDataSizeint;
      System.Guid templateHashSystem_Guid;
      System.Guid templateUniqueIdSystem_Guid;
      System.IntPtr templateDataSystem_IntPtr;
      Document ADocDocument = null;
      ADoc.m_callGetProxyFromNative(ADoc, ref ADocDocument);
      connectionId.m_callGetProxyFromManaged(connectionId, ref connectionIdElementId);
      ManagedWrapperUtilities.createProxyList(drivenMembers, ref drivenMembersSystem_Collections_Generic_IList1, null);
      ManagedWrapperUtilities.createProxyList(removedDrivenMembers, ref removedDrivenMembersSystem_Collections_Generic_IList1, null);
      // creationMode passes through unchanged; all five out arguments are filled by the managed
      // implementation before any of them is read.
      retValue = m_managedInstance.CreateUserConnectionTemplate(ADocDocument, connectionIdElementId, drivenMembersSystem_Collections_Generic_IList1, removedDrivenMembersSystem_Collections_Generic_IList1, creationMode, out templateDataSystem_IntPtr, out nTemplateDataSizeint, out templateHashSystem_Guid, out templateUniqueIdSystem_Guid, out rejectedComponentsSystem_Collections_Generic_IList1);
      // The pointer, size and both Guids are copied across untouched, so a buffer of 128 bytes
      // comes back as the same IntPtr with nTemplateDataSize 128.
      templateData = templateDataSystem_IntPtr;
      nTemplateDataSize = nTemplateDataSizeint;
      templateHash = templateHashSystem_Guid;
      templateUniqueId = templateUniqueIdSystem_Guid;
      // rejectedComponents is an out parameter, so it must be definitely assigned before it can be
      // passed by ref to createProxyList; null is also what the caller sees if the helper leaves
      // it unset.
      rejectedComponents = null;
      ManagedWrapperUtilities.createProxyList(rejectedComponentsSystem_Collections_Generic_IList1, ref rejectedComponents, null);
      return retValue;
    }

    public virtual void FreeBuffer(System.IntPtr buffer)
    {
      System.IntPtr bufferSystem_IntPtr = new System.IntPtr();
      bufferSystem_IntPtr = new System.IntPtr();
      // The pointer handed to the managed FreeBuffer is exactly the one received.
      bufferSystem_IntPtr = buffer;
      m_managedInstance.FreeBuffer(bufferSystem_IntPtr);
    }

    public virtual void DelayedPropagationStarted(Autodesk.Revit.Proxy.DB.DocumentProxy doc)
    {
      Document docDocument = null;
      doc.m_callGetProxyFromNative(doc, ref docDocument);
      m_managedInstance.DelayedPropagationStarted(docDocument);
    }

    public virtual void DelayedPropagationEnded(Autodesk.Revit.Proxy.DB.DocumentProxy doc)
    {
      Document docDocument = null;
      doc.m_callGetProxyFromNative(doc, ref docDocument);
      m_managedInstance.DelayedPropagationEnded(docDocument);
    }

    public virtual bool AddFabricationDataFromUpgrader(Autodesk.Revit.Proxy.DB.DocumentProxy doc, System.Collections.Generic.ISet<Autodesk.Revit.Proxy.DB.ElementIdProxy> ids)
    {
      System.Collections.Generic.ISet<ElementId> idsSystem_Collections_Generic_ISet1 = null;
      Document docDocument = null;
      doc.m_callGetProxyFromNative(doc, ref docDocument);
      // The set is rebuilt with createProxySet, and the managed bool reports the outcome
      // unchanged.
      ManagedWrapperUtilities.createProxySet(ids, ref idsSystem_Collections_Generic_ISet1, null);
      return m_managedInstance.AddFabricationDataFromUpgrader(docDocument, idsSystem_Collections_Generic_ISet1);
    }

    public virtual System.Collections.Generic.IList<Autodesk.Revit.Proxy.DB.ElementIdProxy> AddFabricationData(Autodesk.Revit.Proxy.DB.DocumentProxy doc, System.Collections.Generic.IList<Autodesk.Revit.Proxy.DB.ElementIdProxy> ids)
    {
      System.Collections.Generic.IList<Autodesk.Revit.Proxy.DB.ElementIdProxy> retValueIList = null;
      System.Collections.Generic.IList<ElementId> idsSystem_Collections_Generic_IList1 = null;
      Document docDocument = null;
      doc.m_callGetProxyFromNative(doc, ref docDocument);
      ManagedWrapperUtilities.createProxyList(ids, ref idsSystem_Collections_Generic_IList1, null);
      System.Collections.Generic.IList<ElementId> retVal = m_managedInstance.AddFabricationData(docDocument, idsSystem_Collections_Generic_IList1);
      // The returned ElementId list is converted back into ElementIdProxy form; its contents come
      // from the managed callback, not from the input list.
      ManagedWrapperUtilities.createProxyList(retVal, ref retValueIList, null);
      return retValueIList;
    }

    public virtual bool IsInputElementForADetailedConnection(Autodesk.Revit.Proxy.DB.DocumentProxy doc, Autodesk.Revit.Proxy.DB.ElementIdProxy inputElementId)
    {
      ElementId inputElementIdElementId = null;
      Document docDocument = null;
      doc.m_callGetProxyFromNative(doc, ref docDocument);
      inputElementId.m_callGetProxyFromManaged(inputElementId, ref inputElementIdElementId);
      return m_managedInstance.IsInputElementForADetailedConnection(docDocument, inputElementIdElementId);
    }

    public virtual bool BreakConnection(Autodesk.Revit.Proxy.DB.DocumentProxy doc, Autodesk.Revit.Proxy.DB.ElementIdProxy id)
    {
      ElementId idElementId = null;
      Document docDocument = null;
      doc.m_callGetProxyFromNative(doc, ref docDocument);
      id.m_callGetProxyFromManaged(id, ref idElementId);
      return m_managedInstance.BreakConnection(docDocument, idElementId);
    }

    public virtual bool ConnectionTypeOrInputChanged(Autodesk.Revit.Proxy.DB.DocumentProxy doc, Autodesk.Revit.Proxy.DB.ElementIdProxy id)
    {
      ElementId idElementId = null;
      Document docDocument = null;
      doc.m_callGetProxyFromNative(doc, ref docDocument);
      id.m_callGetProxyFromManaged(id, ref idElementId);
      return m_managedInstance.ConnectionTypeOrInputChanged(docDocument, idElementId);
    }

    public virtual void ExecuteDelayedTask(Autodesk.Revit.Proxy.DB.DocumentProxy doc)
    {
      Document docDocument = null;
      doc.m_callGetProxyFromNative(doc, ref docDocument);
      m_managedInstance.ExecuteDelayedTask(docDocument);
    }

    public virtual void ExecuteConnectionUpdate(Autodesk.Revit.Proxy.DB.DocumentProxy doc, string connectionUid, string strData)
    {
      Document docDocument = null;
      doc.m_callGetProxyFromNative(doc, ref docDocument);
      m_managedInstance.ExecuteConnectionUpdate(docDocument, connectionUid, strData);
    }

    public virtual bool IsAnyTaskInProgress(Autodesk.Revit.Proxy.DB.DocumentProxy document)
    {
      Document documentDocument = null;
      document.m_callGetProxyFromNative(document, ref documentDocument);
      return m_managedInstance.IsAnyTaskInProgress(documentDocument);
    }

    public virtual bool IsAnyTaskInProgressForElement(Autodesk.Revit.Proxy.DB.DocumentProxy document, System.Guid elemUId)
    {
      Document documentDocument = null;
      document.m_callGetProxyFromNative(document, ref documentDocument);
      return m_managedInstance.IsAnyTaskInProgressForElement(documentDocument, elemUId);
    }

    public virtual Autodesk.Revit.Proxy.DB.ElementIdProxy GetDefaultMaterialId(Autodesk.Revit.Proxy.DB.DocumentProxy document, Autodesk.Revit.Proxy.DB.Steel.GeomObjectTypeProxy type)
    {
      Autodesk.Revit.Proxy.DB.ElementIdProxy retValueEId = null;
      ElementId retValue = null;
      Document documentDocument = null;
      document.m_callGetProxyFromNative(document, ref documentDocument);
      retValue = m_managedInstance.GetDefaultMaterialId(documentDocument, type);
      // A null id from the managed callback stays null instead of having getProxy called on it, so
      // the caller gets null for no default material.
      if (retValue != null)
      {
        retValueEId = retValue.getProxy();
      }

      return retValueEId;
    }

    public virtual void GetElementsToCheckout(Autodesk.Revit.Proxy.DB.DocumentProxy document, out System.Collections.Generic.ISet<Autodesk.Revit.Proxy.DB.ElementIdProxy> ids)
    {
      System.Collections.Generic.ISet<ElementId> idsSystem_Collections_Generic_ISet1 = null;
      Document documentDocument = null;
      document.m_callGetProxyFromNative(document, ref documentDocument);
      m_managedInstance.GetElementsToCheckout(documentDocument, out idsSystem_Collections_Generic_ISet1);
      // As with rejectedComponents, the out set is set to null first so it is definitely assigned
      // before being passed by ref, then the managed ElementId set is converted back into proxies.
      ids = null;
      ManagedWrapperUtilities.createProxySet(idsSystem_Collections_Generic_ISet1, ref ids, null);
    }

    public virtual int GetCodeCheckStatus(Autodesk.Revit.Proxy.DB.DocumentProxy document, Autodesk.Revit.Proxy.DB.ElementIdProxy connectionId)
    {
      ElementId connectionIdElementId = null;
      Document documentDocument = null;
      document.m_callGetProxyFromNative(document, ref documentDocument);
      connectionId.m_callGetProxyFromManaged(connectionId, ref connectionIdElementId);
      // The int status from the managed callback is returned without any mapping.
      return m_managedInstance.GetCodeCheckStatus(documentDocument, connectionIdElementId);
    }

    public virtual bool CreateUndoItemForSteelElementsChanges(Autodesk.Revit.Proxy.DB.DocumentProxy document)
    {
      Document documentDocument = null;
      document.m_callGetProxyFromNative(document, ref documentDocument);
      return m_managedInstance.CreateUndoItemForSteelElementsChanges(documentDocument);
    }

    public virtual void OnUndo(Autodesk.Revit.Proxy.DB.DocumentProxy document, System.Guid uid)
    {
      Document documentDocument = null;
      document.m_callGetProxyFromNative(document, ref documentDocument);
      m_managedInstance.OnUndo(documentDocument, uid);
    }

    public virtual void OnRedo(Autodesk.Revit.Proxy.DB.DocumentProxy document, System.Guid uid)
    {
      Document documentDocument = null;
      document.m_callGetProxyFromNative(document, ref documentDocument);
      m_managedInstance.OnRedo(documentDocument, uid);
    }

    public virtual bool AreChangesRegistered(Autodesk.Revit.Proxy.DB.DocumentProxy document)
    {
      Document documentDocument = null;
      document.m_callGetProxyFromNative(document, ref documentDocument);
      return m_managedInstance.AreChangesRegistered(documentDocument);
    }

    public virtual void GetSubelementInfo(Autodesk.Revit.Proxy.DB.DocumentProxy document, System.Guid uid, out Autodesk.Revit.Proxy.DB.ElementIdProxy parendId, out int subelementKey)
    {
      ElementId parendIdElementId = null;
      int subelementKeyint;
      Document documentDocument = null;
      document.m_callGetProxyFromNative(document, ref documentDocument);
      m_managedInstance.GetSubelementInfo(documentDocument, uid, out parendIdElementId, out subelementKeyint);
      // parendId starts as null and is replaced only when the managed callback supplied a parent
      // id, so a missing parent reaches the caller as null.
      parendId = null;
      if (parendIdElementId != null)
      {
        parendId = parendIdElementId.getProxy();
      }

      // The subelement key is copied from its local only after the parent id is settled,
      // completing both out values.
      subelementKey = subelementKeyint;
    }

    public virtual void ClearUndoItemInfo(Autodesk.Revit.Proxy.DB.DocumentProxy document, System.Guid uid)
    {
      Document documentDocument = null;
      document.m_callGetProxyFromNative(document, ref documentDocument);
      m_managedInstance.ClearUndoItemInfo(documentDocument, uid);
    }

    #endregion

    #region Helper Functions
    internal ISteelModelCallback getManagedISteelModelCallback()
    {
      // Gives the managed implementation back to code holding only this wrapper.
      return m_managedInstance;
    }
    #endregion
  }
  /// <summary>
  /// Builds ISteelModelCallbackManagedWrapper instances; its private constructor registers the new
  /// creator in MapOfManagedWrapperCreators under typeof(ISteelModelCallback), so it is registered
  /// only after create() has run.
  /// </summary>
  internal class ISteelModelCallbackInterfaceWrapperCreator : InterfaceManagedWrapperCreator
  {
    /// <summary>
    /// Keeps a reference to the creator made by the latest create() call; each call builds a new
    /// instance and calls add again.
    /// </summary>
    static ISteelModelCallbackInterfaceWrapperCreator s_managedWrapperCreator = null;
    public static void create()
    {
      s_managedWrapperCreator = new ISteelModelCallbackInterfaceWrapperCreator();
    }

    public virtual global::ProxyInterfaceBase createManagedWrapper(object interfaceObject)
    {
      // The as cast gives null for null input or objects that do not implement
      // ISteelModelCallback, so those get a null result instead of an exception.
      ISteelModelCallback retObj = interfaceObject as ISteelModelCallback;
      if (retObj != null)
      {
        return new ISteelModelCallbackManagedWrapper(retObj);
      }
      return null;
    }

    private ISteelModelCallbackInterfaceWrapperCreator()
    {
      // Registration happens as a side effect of construction, keyed by the managed interface
      // type.
      MapOfManagedWrapperCreators.add(typeof(ISteelModelCallback), this);
    }
  }
}
