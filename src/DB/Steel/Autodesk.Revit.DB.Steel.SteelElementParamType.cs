namespace Autodesk.Revit.DB.Steel
{/// <summary>
 /// The types of steel element to access
 /// </summary>
	public enum SteelElementParamType
	{/// <summary>
	 /// Standard list of bolts
	 /// </summary>
		ParamBoltStandard,
		/// <summary>
		/// Grade list of bolts
		/// </summary>
		ParamBoltGrade,
		/// <summary>
		/// Assembly list of bolts
		/// </summary>
		ParamBoltAssembly,
		/// <summary>
		/// Diameter list of bolts
		/// </summary>
		ParamBoltDiameter,
		/// <summary>
		/// Coating list of bots
		/// </summary>
		ParamCoating,
		/// <summary>
		/// Meterial list of steel elements
		/// </summary>
		ParamMaterial,
		/// <summary>
		/// Standard list of anchors
		/// </summary>
		ParamAnchorStandard,
		/// <summary>
		/// Grade lsit of anchors
		/// </summary>
		ParamAnchorGrade,
		/// <summary>
		/// Assmeby list of anchors
		/// </summary>
		ParamAnchorAssembly,
		/// <summary>
		/// Diameter list of anchors
		/// </summary>
		ParamAnchorDiameter,
		/// <summary>
		/// Standard list of shear stud
		/// </summary>
		ParamShearStudStandard,
		/// <summary>
		/// Grade list of shear stud
		/// </summary>
		ParamShearStudGrade,
		/// <summary>
		/// Diameter list of shear stud
		/// </summary>
		ParamShearStudDiameter,
		/// <summary>
		/// Coating list of bolts
		/// </summary>
		ParamBoltCoating,
		/// <summary>
		/// Length list of anchors
		/// </summary>
		ParamAnchorLength,
		/// <summary>
		/// Weld type list by X axis direction or outer weld type
		/// </summary>
		ParamMainWeldType,
		/// <summary>
		/// Weld Location list by Y & Z axes direction
		/// </summary>
		ParamWeldLocation,
		/// <summary>
		/// Outer Weld Node list by X axis direction
		/// </summary>
		ParamMainWeldSurfaceType,
		/// <summary>
		/// Weld preparation list by X axis direction or outer weld type
		/// </summary>
		ParamMainWeldPrep,
		/// <summary>
		/// Weld type list by Y,Z axes direction
		/// </summary>
		ParamDoubleWeldType,
		/// <summary>
		/// Weld Node list by Y,Z axes direction
		/// </summary>
		ParamDoubleWeldSurfaceType,
		/// <summary>
		/// Weld preparation list by Y, Z axes direction
		/// </summary>
		ParamDoubleWeldPrep,
		/// <summary>
		/// Hole list of steel plate
		/// </summary>
		ParamHoleType,
		/// <summary>
		/// Angle parameter of hole
		/// </summary>
		ParamHoleAngle,
		/// <summary>
		/// Weld Text location parameter in library manager
		/// </summary>
		ParamWeldTextModule,
		/// <summary>
		/// Cut type parameter in library manager
		/// </summary>
		ParamCutType,
		/// <summary>
		/// Z clip type parameter in library manager
		/// </summary>
		ParamZClipType
	}
}
