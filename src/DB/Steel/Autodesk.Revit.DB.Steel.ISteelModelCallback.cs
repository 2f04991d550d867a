/*
 * Declares the callbacks the host makes into a steel model: looking up elements by Guid, reacting
 * to deletion, copy and paste, worksharing steps such as reload, check-in and becoming central,
 * creating external elements and connection templates, delayed tasks, and undo and redo. Most
 * members take the Document they act on, and every bool parameter and return is marshaled as one
 * byte (U1).
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Security;

namespace Autodesk.Revit.DB.Steel
{/// <summary>
 /// Interface of Steel model callback class.
 /// </summary>
	public interface ISteelModelCallback
	{
		ISteelElement GetObject(Document doc, Guid uid);
		void ElementsDeleted(Document doc, IList<Guid> arrUidsDeleted);
		/// <summary>
		/// OnCopyElements, InitializeTargetDoc, OnPasteElements and OnCutWillBeDestroyed each take
		/// a Guid for the cut, so calls belonging to one copy operation can be matched up;
		/// OnPasteElements also receives a map from ElementId to ElementId.
		/// </summary>
		void OnCopyElements(Document SourceDoc, ISet<ElementId> arrIdsCopied, Guid cutId);
		void InitializeTargetDoc(Document TargetDoc, Guid cutId);
		void OnPasteElements(Document TargetDoc, Guid cutId, IDictionary<ElementId, ElementId> idsMap);
		void OnReplaceDummyParents(Document TargetDoc, ElementId elemId, [MarshalAs(UnmanagedType.U1)] bool bAccepted, IDictionary<Guid, Guid> idsMap);
		void AfterReplaceDummyParents(Document TargetDoc);
		void OnCutWillBeDestroyed(Guid cutd);
		[return: MarshalAs(UnmanagedType.U1)]
		bool ReloadLatest(Document doc, string strCentralExtModelId, int nChangesAlreadySyncd);
		[return: MarshalAs(UnmanagedType.U1)]
		bool PrepareForCheckin(Document doc);
		void CheckinEnded(Document doc);
		[return: MarshalAs(UnmanagedType.U1)]
		bool ProjectBecomesCentral(Document doc);
		void UpdateExternalModel(Document doc);
		[return: MarshalAs(UnmanagedType.U1)]
		bool SaveModelData(Document doc);
		/// <summary>
		/// There are three overloads: one takes parent members and a pick point, one takes curve
		/// loops, parents and a normal, and one takes the type alone; only the first two report a
		/// subelement id through an out parameter.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		bool CreateExternalElement(Document doc, ElementId id, GeomObjectType type, IList<SteelInputMemberInfo> parents, XYZ pickPoint, out int subelementId);
		[return: MarshalAs(UnmanagedType.U1)]
		bool CreateExternalElement(Document doc, ElementId id, GeomObjectType type, IList<CurveLoop> crvLoop, IList<SteelInputMemberInfo> parents, XYZ normal, out int subelementId);
		[return: MarshalAs(UnmanagedType.U1)]
		bool CreateExternalElement(Document doc, ElementId id, GeomObjectType type);
		/// <summary>
		/// Returns its template through an IntPtr with a separate int size, plus hash and unique-id
		/// Guids and any rejected members; FreeBuffer is the one member here that takes an IntPtr.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		bool CreateUserConnectionTemplate(Document ADoc, ElementId connectionId, IList<SteelInputMemberInfo> drivenMembers, IList<SteelInputMemberInfo> removedDrivenMembers, [MarshalAs(UnmanagedType.U1)] bool creationMode, out System.IntPtr templateData, out int nTemplateDataSize, out Guid templateHash, out Guid templateUniqueId, out IList<SteelInputMemberInfo> rejectedComponents);
		void FreeBuffer(System.IntPtr buffer);
		void DelayedPropagationStarted(Document doc);
		void DelayedPropagationEnded(Document doc);
		[return: MarshalAs(UnmanagedType.U1)]
		bool AddFabricationDataFromUpgrader(Document doc, ISet<ElementId> ids);
		IList<ElementId> AddFabricationData(Document doc, IList<ElementId> ids);
		[return: MarshalAs(UnmanagedType.U1)]
		bool IsInputElementForADetailedConnection(Document doc, ElementId inputElementId);
		[return: MarshalAs(UnmanagedType.U1)]
		bool BreakConnection(Document doc, ElementId id);
		[return: MarshalAs(UnmanagedType.U1)]
		bool ConnectionTypeOrInputChanged(Document doc, ElementId id);
		void ExecuteDelayedTask(Document doc);
		void ExecuteConnectionUpdate(Document doc, string connectionUid, string strData);
		[return: MarshalAs(UnmanagedType.U1)]
		bool IsAnyTaskInProgress(Document document);
		[return: MarshalAs(UnmanagedType.U1)]
		bool IsAnyTaskInProgressForElement(Document document, Guid elemUId);
		ElementId GetDefaultMaterialId(Document document, GeomObjectType type);
		void GetElementsToCheckout(Document document, out ISet<ElementId> ids);
		int GetCodeCheckStatus(Document document, ElementId connectionId);
		[return: MarshalAs(UnmanagedType.U1)]
		bool CreateUndoItemForSteelElementsChanges(Document document);
		void OnUndo(Document document, Guid uid);
		void OnRedo(Document document, Guid uid);
		[return: MarshalAs(UnmanagedType.U1)]
		bool AreChangesRegistered(Document document);
		/// <summary>
		/// Reports both the parent ElementId and the subelement key for a Guid through out
		/// parameters.
		/// </summary>
		void GetSubelementInfo(Document document, Guid uid, out ElementId parendId, out int subelementKey);
		void ClearUndoItemInfo(Document document, Guid uid);
	}
}
