namespace Autodesk.Revit.UI
{/// <summary>
 /// Interface of a modeless user interface.
 /// </summary>
	public interface IModelessUI
	{
		/// <summary>
		/// Notifies the modeless UI that the selection has changed.
		/// </summary>
		void SelectionChanged();

		void AccessGranted();
	}
}
