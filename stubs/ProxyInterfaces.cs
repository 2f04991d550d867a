// Stand-in for the host application: the native interfaces that the host calls on add-in objects,
// and the native implementations that it hands to the module. Only the members that the module's
// managed wrappers implement are here.
using System;
using System.Collections.Generic;
using Autodesk.Revit.Proxy.DB;

namespace Autodesk.Revit.Proxy.DB.Steel
{
  public interface ISteelElementBase : ProxyInterfaceBase
  {
    bool IsValid();
    bool GetGraphics(out IList<GeometryObjectProxy> fineGrep, out IList<GeometryObjectProxy> mediumGrep, out IList<GeometryObjectProxy> coarseGrep);
    bool TransformBy(ElementIdProxy id, TransformProxy transform);
    void UpdateFrom(ElementIdProxy id);
    bool UpdateCustomConnection(ElementIdProxy id);
    IList<Guid> GetModifiers(bool createdByConn);
    bool IsModifierCreatedByConn();
    IList<Guid> GetConnectionInputIds();
    bool HasNonModifierSubelements();
    void GetSubelementsIds(out IList<Guid> subelementsIds, out IList<int> subelementsKeys, out IList<Guid> directParentIds);
    ElementIdProxy GetDriverId();
    ParameterValueProxy GetParameterValue(ElementIdProxy paramId);
    bool SetParameterValue(ElementIdProxy paramId, ParameterValueProxy value);
    bool IsParameterModifiable(ElementIdProxy paramId);
    CurveLoopProxy GetCurveLoop();
    bool GetNormal(out XYZProxy normal);
    bool IsEditable();
    void ListParams(out IList<ElementIdProxy> paramIds);
    void ListAllParams(out IList<ElementIdProxy> paramIds);
    bool IsParameterValid(ElementIdProxy paramId);
    GeomObjectTypeProxy GetObjectType();
    int GetSubelementKey();
    void GetDeletionChildrenIds(out IList<ElementIdProxy> idsToDelete);
    bool GetGraphicsForBoundingBox(out IList<GeometryObjectProxy> fineGrep);
    Guid GetConnectionTypeGuid();
    void GetConnectedElements(out IList<SteelInputMemberInfoProxy> elementIds);
    void ElementHardChanged();
  }

  /// <summary>
  /// The native implementation of ISteelElement as the host hands it over: every call goes to the native
  /// object unchanged.
  /// </summary>
  public class ISteelElementNativeWrapper : NativeObjectProxy, ISteelElementBase
  {
    private readonly ISteelElementBase m_native;

    public ISteelElementNativeWrapper(ISteelElementBase native)
    {
      m_native = native;
    }

    public bool IsValid() { return m_native.IsValid(); }
    public bool GetGraphics(out IList<GeometryObjectProxy> fineGrep, out IList<GeometryObjectProxy> mediumGrep, out IList<GeometryObjectProxy> coarseGrep) { return m_native.GetGraphics(out fineGrep, out mediumGrep, out coarseGrep); }
    public bool TransformBy(ElementIdProxy id, TransformProxy transform) { return m_native.TransformBy(id, transform); }
    public void UpdateFrom(ElementIdProxy id) { m_native.UpdateFrom(id); }
    public bool UpdateCustomConnection(ElementIdProxy id) { return m_native.UpdateCustomConnection(id); }
    public IList<Guid> GetModifiers(bool createdByConn) { return m_native.GetModifiers(createdByConn); }
    public bool IsModifierCreatedByConn() { return m_native.IsModifierCreatedByConn(); }
    public IList<Guid> GetConnectionInputIds() { return m_native.GetConnectionInputIds(); }
    public bool HasNonModifierSubelements() { return m_native.HasNonModifierSubelements(); }
    public void GetSubelementsIds(out IList<Guid> subelementsIds, out IList<int> subelementsKeys, out IList<Guid> directParentIds) { m_native.GetSubelementsIds(out subelementsIds, out subelementsKeys, out directParentIds); }
    public ElementIdProxy GetDriverId() { return m_native.GetDriverId(); }
    public ParameterValueProxy GetParameterValue(ElementIdProxy paramId) { return m_native.GetParameterValue(paramId); }
    public bool SetParameterValue(ElementIdProxy paramId, ParameterValueProxy value) { return m_native.SetParameterValue(paramId, value); }
    public bool IsParameterModifiable(ElementIdProxy paramId) { return m_native.IsParameterModifiable(paramId); }
    public CurveLoopProxy GetCurveLoop() { return m_native.GetCurveLoop(); }
    public bool GetNormal(out XYZProxy normal) { return m_native.GetNormal(out normal); }
    public bool IsEditable() { return m_native.IsEditable(); }
    public void ListParams(out IList<ElementIdProxy> paramIds) { m_native.ListParams(out paramIds); }
    public void ListAllParams(out IList<ElementIdProxy> paramIds) { m_native.ListAllParams(out paramIds); }
    public bool IsParameterValid(ElementIdProxy paramId) { return m_native.IsParameterValid(paramId); }
    public GeomObjectTypeProxy GetObjectType() { return m_native.GetObjectType(); }
    public int GetSubelementKey() { return m_native.GetSubelementKey(); }
    public void GetDeletionChildrenIds(out IList<ElementIdProxy> idsToDelete) { m_native.GetDeletionChildrenIds(out idsToDelete); }
    public bool GetGraphicsForBoundingBox(out IList<GeometryObjectProxy> fineGrep) { return m_native.GetGraphicsForBoundingBox(out fineGrep); }
    public Guid GetConnectionTypeGuid() { return m_native.GetConnectionTypeGuid(); }
    public void GetConnectedElements(out IList<SteelInputMemberInfoProxy> elementIds) { m_native.GetConnectedElements(out elementIds); }
    public void ElementHardChanged() { m_native.ElementHardChanged(); }
  }

  public interface ISteelModelCallbackBase : ProxyInterfaceBase
  {
    ISteelElementBase GetObject(DocumentProxy doc, Guid uid);
    void ElementsDeleted(DocumentProxy doc, IList<Guid> arrUidsDeleted);
    void OnCopyElements(DocumentProxy SourceDoc, ISet<ElementIdProxy> arrIdsCopied, Guid cutId);
    void InitializeTargetDoc(DocumentProxy TargetDoc, Guid cutId);
    void OnPasteElements(DocumentProxy TargetDoc, Guid cutId, IDictionary<ElementIdProxy, ElementIdProxy> idsMap);
    void OnReplaceDummyParents(DocumentProxy TargetDoc, ElementIdProxy elemId, bool bAccepted, IDictionary<Guid, Guid> idsMap);
    void AfterReplaceDummyParents(DocumentProxy TargetDoc);
    void OnCutWillBeDestroyed(Guid cutd);
    bool ReloadLatest(DocumentProxy doc, string strCentralExtModelId, int nChangesAlreadySyncd);
    bool PrepareForCheckin(DocumentProxy doc);
    void CheckinEnded(DocumentProxy doc);
    bool ProjectBecomesCentral(DocumentProxy doc);
    void UpdateExternalModel(DocumentProxy doc);
    bool SaveModelData(DocumentProxy doc);
    bool CreateExternalElement(DocumentProxy doc, ElementIdProxy id, GeomObjectTypeProxy type, IList<SteelInputMemberInfoProxy> parents, XYZProxy pickPoint, out int subelementId);
    bool CreateExternalElement(DocumentProxy doc, ElementIdProxy id, GeomObjectTypeProxy type, IList<CurveLoopProxy> crvLoop, IList<SteelInputMemberInfoProxy> parents, XYZProxy normal, out int subelementId);
    bool CreateExternalElement(DocumentProxy doc, ElementIdProxy id, GeomObjectTypeProxy type);
    bool CreateUserConnectionTemplate(DocumentProxy ADoc, ElementIdProxy connectionId, IList<SteelInputMemberInfoProxy> drivenMembers, IList<SteelInputMemberInfoProxy> removedDrivenMembers, bool creationMode, out IntPtr templateData, out int nTemplateDataSize, out Guid templateHash, out Guid templateUniqueId, out IList<SteelInputMemberInfoProxy> rejectedComponents);
    void FreeBuffer(IntPtr buffer);
    void DelayedPropagationStarted(DocumentProxy doc);
    void DelayedPropagationEnded(DocumentProxy doc);
    bool AddFabricationDataFromUpgrader(DocumentProxy doc, ISet<ElementIdProxy> ids);
    IList<ElementIdProxy> AddFabricationData(DocumentProxy doc, IList<ElementIdProxy> ids);
    bool IsInputElementForADetailedConnection(DocumentProxy doc, ElementIdProxy inputElementId);
    bool BreakConnection(DocumentProxy doc, ElementIdProxy id);
    bool ConnectionTypeOrInputChanged(DocumentProxy doc, ElementIdProxy id);
    void ExecuteDelayedTask(DocumentProxy doc);
    void ExecuteConnectionUpdate(DocumentProxy doc, string connectionUid, string strData);
    bool IsAnyTaskInProgress(DocumentProxy document);
    bool IsAnyTaskInProgressForElement(DocumentProxy document, Guid elemUId);
    ElementIdProxy GetDefaultMaterialId(DocumentProxy document, GeomObjectTypeProxy type);
    void GetElementsToCheckout(DocumentProxy document, out ISet<ElementIdProxy> ids);
    int GetCodeCheckStatus(DocumentProxy document, ElementIdProxy connectionId);
    bool CreateUndoItemForSteelElementsChanges(DocumentProxy document);
    void OnUndo(DocumentProxy document, Guid uid);
    void OnRedo(DocumentProxy document, Guid uid);
    bool AreChangesRegistered(DocumentProxy document);
    void GetSubelementInfo(DocumentProxy document, Guid uid, out ElementIdProxy parendId, out int subelementKey);
    void ClearUndoItemInfo(DocumentProxy document, Guid uid);
  }

  /// <summary>
  /// The native implementation of ISteelModelCallback as the host hands it over: every call goes to the native
  /// object unchanged.
  /// </summary>
  public class ISteelModelCallbackNativeWrapper : NativeObjectProxy, ISteelModelCallbackBase
  {
    private readonly ISteelModelCallbackBase m_native;

    public ISteelModelCallbackNativeWrapper(ISteelModelCallbackBase native)
    {
      m_native = native;
    }

    public ISteelElementBase GetObject(DocumentProxy doc, Guid uid) { return m_native.GetObject(doc, uid); }
    public void ElementsDeleted(DocumentProxy doc, IList<Guid> arrUidsDeleted) { m_native.ElementsDeleted(doc, arrUidsDeleted); }
    public void OnCopyElements(DocumentProxy SourceDoc, ISet<ElementIdProxy> arrIdsCopied, Guid cutId) { m_native.OnCopyElements(SourceDoc, arrIdsCopied, cutId); }
    public void InitializeTargetDoc(DocumentProxy TargetDoc, Guid cutId) { m_native.InitializeTargetDoc(TargetDoc, cutId); }
    public void OnPasteElements(DocumentProxy TargetDoc, Guid cutId, IDictionary<ElementIdProxy, ElementIdProxy> idsMap) { m_native.OnPasteElements(TargetDoc, cutId, idsMap); }
    public void OnReplaceDummyParents(DocumentProxy TargetDoc, ElementIdProxy elemId, bool bAccepted, IDictionary<Guid, Guid> idsMap) { m_native.OnReplaceDummyParents(TargetDoc, elemId, bAccepted, idsMap); }
    public void AfterReplaceDummyParents(DocumentProxy TargetDoc) { m_native.AfterReplaceDummyParents(TargetDoc); }
    public void OnCutWillBeDestroyed(Guid cutd) { m_native.OnCutWillBeDestroyed(cutd); }
    public bool ReloadLatest(DocumentProxy doc, string strCentralExtModelId, int nChangesAlreadySyncd) { return m_native.ReloadLatest(doc, strCentralExtModelId, nChangesAlreadySyncd); }
    public bool PrepareForCheckin(DocumentProxy doc) { return m_native.PrepareForCheckin(doc); }
    public void CheckinEnded(DocumentProxy doc) { m_native.CheckinEnded(doc); }
    public bool ProjectBecomesCentral(DocumentProxy doc) { return m_native.ProjectBecomesCentral(doc); }
    public void UpdateExternalModel(DocumentProxy doc) { m_native.UpdateExternalModel(doc); }
    public bool SaveModelData(DocumentProxy doc) { return m_native.SaveModelData(doc); }
    public bool CreateExternalElement(DocumentProxy doc, ElementIdProxy id, GeomObjectTypeProxy type, IList<SteelInputMemberInfoProxy> parents, XYZProxy pickPoint, out int subelementId) { return m_native.CreateExternalElement(doc, id, type, parents, pickPoint, out subelementId); }
    public bool CreateExternalElement(DocumentProxy doc, ElementIdProxy id, GeomObjectTypeProxy type, IList<CurveLoopProxy> crvLoop, IList<SteelInputMemberInfoProxy> parents, XYZProxy normal, out int subelementId) { return m_native.CreateExternalElement(doc, id, type, crvLoop, parents, normal, out subelementId); }
    public bool CreateExternalElement(DocumentProxy doc, ElementIdProxy id, GeomObjectTypeProxy type) { return m_native.CreateExternalElement(doc, id, type); }
    public bool CreateUserConnectionTemplate(DocumentProxy ADoc, ElementIdProxy connectionId, IList<SteelInputMemberInfoProxy> drivenMembers, IList<SteelInputMemberInfoProxy> removedDrivenMembers, bool creationMode, out IntPtr templateData, out int nTemplateDataSize, out Guid templateHash, out Guid templateUniqueId, out IList<SteelInputMemberInfoProxy> rejectedComponents) { return m_native.CreateUserConnectionTemplate(ADoc, connectionId, drivenMembers, removedDrivenMembers, creationMode, out templateData, out nTemplateDataSize, out templateHash, out templateUniqueId, out rejectedComponents); }
    public void FreeBuffer(IntPtr buffer) { m_native.FreeBuffer(buffer); }
    public void DelayedPropagationStarted(DocumentProxy doc) { m_native.DelayedPropagationStarted(doc); }
    public void DelayedPropagationEnded(DocumentProxy doc) { m_native.DelayedPropagationEnded(doc); }
    public bool AddFabricationDataFromUpgrader(DocumentProxy doc, ISet<ElementIdProxy> ids) { return m_native.AddFabricationDataFromUpgrader(doc, ids); }
    public IList<ElementIdProxy> AddFabricationData(DocumentProxy doc, IList<ElementIdProxy> ids) { return m_native.AddFabricationData(doc, ids); }
    public bool IsInputElementForADetailedConnection(DocumentProxy doc, ElementIdProxy inputElementId) { return m_native.IsInputElementForADetailedConnection(doc, inputElementId); }
    public bool BreakConnection(DocumentProxy doc, ElementIdProxy id) { return m_native.BreakConnection(doc, id); }
    public bool ConnectionTypeOrInputChanged(DocumentProxy doc, ElementIdProxy id) { return m_native.ConnectionTypeOrInputChanged(doc, id); }
    public void ExecuteDelayedTask(DocumentProxy doc) { m_native.ExecuteDelayedTask(doc); }
    public void ExecuteConnectionUpdate(DocumentProxy doc, string connectionUid, string strData) { m_native.ExecuteConnectionUpdate(doc, connectionUid, strData); }
    public bool IsAnyTaskInProgress(DocumentProxy document) { return m_native.IsAnyTaskInProgress(document); }
    public bool IsAnyTaskInProgressForElement(DocumentProxy document, Guid elemUId) { return m_native.IsAnyTaskInProgressForElement(document, elemUId); }
    public ElementIdProxy GetDefaultMaterialId(DocumentProxy document, GeomObjectTypeProxy type) { return m_native.GetDefaultMaterialId(document, type); }
    public void GetElementsToCheckout(DocumentProxy document, out ISet<ElementIdProxy> ids) { m_native.GetElementsToCheckout(document, out ids); }
    public int GetCodeCheckStatus(DocumentProxy document, ElementIdProxy connectionId) { return m_native.GetCodeCheckStatus(document, connectionId); }
    public bool CreateUndoItemForSteelElementsChanges(DocumentProxy document) { return m_native.CreateUndoItemForSteelElementsChanges(document); }
    public void OnUndo(DocumentProxy document, Guid uid) { m_native.OnUndo(document, uid); }
    public void OnRedo(DocumentProxy document, Guid uid) { m_native.OnRedo(document, uid); }
    public bool AreChangesRegistered(DocumentProxy document) { return m_native.AreChangesRegistered(document); }
    public void GetSubelementInfo(DocumentProxy document, Guid uid, out ElementIdProxy parendId, out int subelementKey) { m_native.GetSubelementInfo(document, uid, out parendId, out subelementKey); }
    public void ClearUndoItemInfo(DocumentProxy document, Guid uid) { m_native.ClearUndoItemInfo(document, uid); }
  }

  public interface ISteelModelLibraryBase : ProxyInterfaceBase
  {
    IList<string> GetKeys(SteelElementParamTypeProxy paramType, DocumentProxy doc, IList<Guid> arr);
    IList<int> GetIntKeys(SteelElementParamTypeProxy paramType, DocumentProxy doc, IList<Guid> arr);
    string GetParamDescription(SteelElementParamTypeProxy paramType, int key);
    string GetParamDescription(SteelElementParamTypeProxy paramType, string key);
  }

  /// <summary>
  /// The native implementation of ISteelModelLibrary as the host hands it over: every call goes to the native
  /// object unchanged.
  /// </summary>
  public class ISteelModelLibraryNativeWrapper : NativeObjectProxy, ISteelModelLibraryBase
  {
    private readonly ISteelModelLibraryBase m_native;

    public ISteelModelLibraryNativeWrapper(ISteelModelLibraryBase native)
    {
      m_native = native;
    }

    public IList<string> GetKeys(SteelElementParamTypeProxy paramType, DocumentProxy doc, IList<Guid> arr) { return m_native.GetKeys(paramType, doc, arr); }
    public IList<int> GetIntKeys(SteelElementParamTypeProxy paramType, DocumentProxy doc, IList<Guid> arr) { return m_native.GetIntKeys(paramType, doc, arr); }
    public string GetParamDescription(SteelElementParamTypeProxy paramType, int key) { return m_native.GetParamDescription(paramType, key); }
    public string GetParamDescription(SteelElementParamTypeProxy paramType, string key) { return m_native.GetParamDescription(paramType, key); }
  }

  public interface IFramingProfileServerBase : ProxyInterfaceBase
  {
    bool FramingProfileUpdate(FramingProfileServiceDataProxy data);
  }
}

namespace Autodesk.Revit.Proxy.DB.Structure
{
  public interface IModifyConnectionParametersServerBase : ProxyInterfaceBase
  {
    bool ModifyConnectionParameters(ModifyConnectionParametersServiceDataProxy data);
  }
}

namespace Autodesk.Revit.Proxy.UI
{
  public interface IModelessUIBase : ProxyInterfaceBase
  {
    void SelectionChanged();
    void AccessGranted();
  }

  /// <summary>
  /// The native implementation of IModelessUI as the host hands it over: every call goes to the native
  /// object unchanged.
  /// </summary>
  public class IModelessUINativeWrapper : NativeObjectProxy, IModelessUIBase
  {
    private readonly IModelessUIBase m_native;

    public IModelessUINativeWrapper(IModelessUIBase native)
    {
      m_native = native;
    }

    public void SelectionChanged() { m_native.SelectionChanged(); }
    public void AccessGranted() { m_native.AccessGranted(); }
  }
}
