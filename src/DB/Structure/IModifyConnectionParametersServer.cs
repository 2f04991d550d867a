using System.Runtime.InteropServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExternalService;
using Autodesk.Revit.Proxy.DB.Structure;
using Autodesk.Revit.Proxy.DB;

namespace Autodesk.Revit.DB.Structure
{
  /// <summary>
  /// The external server implementing this abstract interface handles requests from the document manager about connections parameters.
  /// </summary>
  /// <remarks>This service has an incoming flow of data (from document manager to external server).</remarks>
  public partial interface IModifyConnectionParametersServer
  {
    /// <summary>
    /// Notice the external server that the connection type and/or parameters changed and the external server should update its data.
    /// </summary>
    /// <param name="data">
    /// The data.
    /// </param>
    /// <returns>
    /// Returns true if succeeded
    /// </returns>
    /// <remarks>
    /// <para>This call notices the external server that the connection parameters changed and the external server should pull their new values from the service. This is incoming asynchronous service, so implementation of external server must implement mechanism of sending an initial snapshot of the model to the external server before enabling this service.</para>
    /// </remarks>
    [return: MarshalAs(UnmanagedType.U1)]
    bool ModifyConnectionParameters(ModifyConnectionParametersServiceData data);
  }
}
