namespace Autodesk.Revit.DB.Steel
{/// <summary>
 /// Steel object type
 /// </summary>
	public enum GeomObjectType
	{/// <summary>
	 /// Unkonwn object type
	 /// </summary>
		Other = 0,
		/// <summary>
		/// Steel beam
		/// </summary>
		Beam = 1,
		/// <summary>
		/// Steel plate
		/// </summary>
		Plate = 2,
		/// <summary>
		/// Bolts
		/// </summary>
		Bolt = 3,
		/// <summary>
		/// Anchors
		/// </summary>
		Anchor = 4,
		/// <summary>
		/// Shear stud
		/// </summary>
		ShearStud = 5,
		/// <summary>
		/// Steel connection
		/// </summary>
		Connection = 6,
		/// <summary>
		/// Weld
		/// </summary>
		Weld = 7,
		/// <summary>
		/// Hole
		/// </summary>
		Hole = 8,
		/// <summary>
		/// Beam shortening modifier
		/// </summary>
		BeamShortening = 9,
		/// <summary>
		/// Plate shortening modifier
		/// </summary>
		PlateShortening = 10,
		/// <summary>
		/// Plate filleting modifier
		/// </summary>
		PlateFillet = 11,
		/// <summary>
		/// Beam cope
		/// </summary>
		BeamCope = 12,
		/// <summary>
		/// Multi-contour beam notch
		/// </summary>
		BeamMultiContourNotch = 13,
		/// <summary>
		///  Plate contour notch modifier
		/// </summary>
		PlateContourNotch = 14,
		/// <summary>
		/// Plate feature contour
		/// </summary>
		PlateFeatContour = 15,
		/// <summary>
		/// Automatic joint modifier
		/// </summary>
		AutoJoint = 16,
		/// <summary>
		/// Custom joint modifier
		/// </summary>
		CustomJoint = 17
	}
}
