namespace Autodesk.Revit.DB.Steel
{/// <summary>
 /// Flavour of the steel model
 /// </summary>
	public enum SteelModelFlavour
	{/// <summary>
	 /// Latest model
	 /// </summary>
		Latest = 1,
		/// <summary>
		/// Model as of the last synchronization with central
		/// </summary>
		LastSTC = 2
	}
}
