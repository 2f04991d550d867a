using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.DB.Steel
{/// <summary>
 /// Access the steel element in Steel model. 
 /// </summary>
	public interface ISteelElement
	{
		/// <summary>
		/// Whether the steel object is valid.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		bool IsValid();
		/// <summary>
		/// Gets the surface representation of the steel object in steel model.
		/// </summary>
		/// <param name="fineGrep">Surface representation when steel model is in Fine level.</param>
		/// <param name="mediumGrep">Surface representation when steel model is in Medium level.</param>
		/// <param name="coarseGrep">Surface representation when steel model is in Coarse level.</param>
		[return: MarshalAs(UnmanagedType.U1)]
		bool GetGraphics(out IList<GeometryObject> fineGrep, out IList<GeometryObject> mediumGrep, out IList<GeometryObject> coarseGrep);

		/// <summary>
		/// Returns true if the transform was applied to the element with this id.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		bool TransformBy(ElementId id, Transform transform);

		void UpdateFrom(ElementId id);
		[return: MarshalAs(UnmanagedType.U1)]
		bool UpdateCustomConnection(ElementId id);

		/// <summary>
		/// When createdByConn is true, only the modifiers created by a connection are wanted.
		/// </summary>
		IList<Guid> GetModifiers([MarshalAs(UnmanagedType.U1)] bool createdByConn);
		[return: MarshalAs(UnmanagedType.U1)]
		bool IsModifierCreatedByConn();
		IList<Guid> GetConnectionInputIds();
		[return: MarshalAs(UnmanagedType.U1)]
		bool HasNonModifierSubelements();
		/// <summary>
		/// The three lists are parallel, one entry per subelement: its id, its key and its direct
		/// parent id.
		/// </summary>
		void GetSubelementsIds(out IList<Guid> subelementsIds, out IList<int> subelementsKeys, out IList<Guid> directParentIds);
		ElementId GetDriverId();
		/// <summary>
		/// Reads the value of the parameter with this id.
		/// </summary>
		ParameterValue GetParameterValue(ElementId paramId);
		[return: MarshalAs(UnmanagedType.U1)]
		bool SetParameterValue(ElementId paramId, ParameterValue value);
		[return: MarshalAs(UnmanagedType.U1)]
		bool IsParameterModifiable(ElementId paramId);
		CurveLoop GetCurveLoop();
		[return: MarshalAs(UnmanagedType.U1)]
		bool GetNormal(out XYZ normal);
		[return: MarshalAs(UnmanagedType.U1)]
		bool IsEditable();
		/// <summary>
		/// ListParams and ListAllParams both fill a list of parameter ids, through an out argument.
		/// </summary>
		void ListParams(out IList<ElementId> paramIds);
		void ListAllParams(out IList<ElementId> paramIds);
		[return: MarshalAs(UnmanagedType.U1)]
		bool IsParameterValid(ElementId paramId);

		GeomObjectType GetObjectType();

		int GetSubelementKey();

		/// <summary>
		/// Fills the ids of elements to delete together with this one.
		/// </summary>
		void GetDeletionChildrenIds(out IList<ElementId> idsToDelete);
		[return: MarshalAs(UnmanagedType.U1)]
		bool GetGraphicsForBoundingBox(out IList<GeometryObject> fineGrep);
		Guid GetConnectionTypeGuid();

		void GetConnectedElements(out IList<SteelInputMemberInfo> elementIds);
		void ElementHardChanged();
	}
}
