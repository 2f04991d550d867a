namespace Autodesk.Revit.DB.Steel
{
	/// <summary>
	/// Public type of the native StructuralConnectionBaseUtil; Module1 maps it to its proxy type.
	/// </summary>
	public class StructuralConnectionBaseUtil
	{
	}
}
