using System.Runtime.InteropServices;

namespace Autodesk.Revit.DB.Structure
{
    /// <summary>
    /// The Modify Connection Parameters Server interface for API applications.
    /// </summary>
    public partial interface IModifyConnectionParametersServer : Autodesk.Revit.DB.ExternalService.IExternalServer
    {
    }
}
