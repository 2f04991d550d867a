using System.Runtime.InteropServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExternalService;
using Autodesk.Revit.Proxy.DB.Steel;
using Autodesk.Revit.Proxy.DB;

namespace Autodesk.Revit.DB.Steel
{
  /// <summary>
  /// The external server implementing this abstract interface handles requests from the document manager about beams profiles in structural frames connections.
  /// </summary>
  /// <remarks>
  /// This service has an incoming flow of data (from document manager to external server).
  /// </remarks>
  public partial interface IFramingProfileServer
  {
    /// <summary>
    /// Notice the external server that the connections effects on structural frame profile has been recalculated and the external server should update its data.
    /// </summary>
    /// <remarks>
    /// This call notices the external server that the data was updated and the external server should pull it from service. This is incoming asynchronous service, so implementation of external server must implement mechanism of sending a snapshot of the model to the external server before enabling this service.
    /// </remarks>
    [return: MarshalAs(UnmanagedType.U1)]
    bool FramingProfileUpdate(FramingProfileServiceData data);
  }
}
