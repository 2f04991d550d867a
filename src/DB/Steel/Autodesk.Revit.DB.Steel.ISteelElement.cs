/*
 * Declares what the host can ask of a steel element, from editability and parameter ids to its
 * GeomObjectType, deletion children and connected members; list results come back through out
 * parameters.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.DB.Steel
{/// <summary>
 /// Access the steel element in Steel model. 
 /// </summary>
	public partial interface ISteelElement
	{
		/// <summary>
		/// Each bool result here is marshaled as a single byte (U1).
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		bool IsEditable();
		void ListParams(out IList<ElementId> paramIds);
		void ListAllParams(out IList<ElementId> paramIds);
		[return: MarshalAs(UnmanagedType.U1)]
		bool IsParameterValid(ElementId paramId);

		GeomObjectType GetObjectType();

		int GetSubelementKey();

		void GetDeletionChildrenIds(out IList<ElementId> idsToDelete);
		[return: MarshalAs(UnmanagedType.U1)]
		bool GetGraphicsForBoundingBox(out IList<GeometryObject> fineGrep);
		Guid GetConnectionTypeGuid();

		void GetConnectedElements(out IList<SteelInputMemberInfo> elementIds);
		void ElementHardChanged();
	}
}
