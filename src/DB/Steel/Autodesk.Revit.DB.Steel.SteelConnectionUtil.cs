namespace Autodesk.Revit.DB.Steel
{
	/// <summary>
	/// Public type of the native SteelConnectionUtil; Module1 maps it to its proxy type.
	/// </summary>
	public class SteelConnectionUtil
	{
	}
}
