using System.Runtime.InteropServices;

namespace Autodesk.Revit.DB.Structure
{
    /// <summary>
    /// The Modify Connection Parameters Server interface for API applications.
    /// </summary>
    public interface IModifyConnectionParametersServer : Autodesk.Revit.DB.ExternalService.IExternalServer
    {
        /// <summary>
        ///  Modifies connection parameters.
        /// </summary>
        /// <param name="data">Data of the Modify Connection Parameters Service.</param>
        /// <returns>True if the operation succeeded, false - otherwise.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool ModifyConnectionParameters(ModifyConnectionParametersServiceData data);
    }
}
