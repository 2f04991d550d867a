using System.Runtime.InteropServices;

namespace Autodesk.Revit.DB.Steel
{
	public interface IFramingProfileServer : Autodesk.Revit.DB.ExternalService.IExternalServer
	{
		/// <summary>
		/// Returns true on success; the result is marshalled as a one-byte bool for native callers.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		bool FramingProfileUpdate(FramingProfileServiceData data);
	}
}
