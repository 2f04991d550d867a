using System.Runtime.InteropServices;

namespace Autodesk.Revit.DB.Steel
{
	public partial interface IFramingProfileServer : Autodesk.Revit.DB.ExternalService.IExternalServer
	{
	}
}
