/*
 * Lets the native side call an add-in's IFramingProfileServer. FramingProfileUpdate turns the
 * incoming data proxy into a public FramingProfileServiceData, forwards it to the add-in object
 * kept by the base class, and returns the add-in's flag unchanged.
 */
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.DB.Steel;

namespace Autodesk.Revit.DB.Steel
{
  internal class IFramingProfileServerManagedWrapper : Autodesk.Revit.DB.ExternalService.IExternalServerManagedWrapper, Autodesk.Revit.Proxy.DB.Steel.IFramingProfileServerBase
  {
    internal IFramingProfileServerManagedWrapper( IFramingProfileServer managedInstance )
      : base( managedInstance )
    {
    }

    [return: MarshalAs( UnmanagedType.U1 )]
    public virtual bool FramingProfileUpdate(Autodesk.Revit.Proxy.DB.Steel.FramingProfileServiceDataProxy data)
    {
      Autodesk.Revit.DB.Steel.FramingProfileServiceData data__wrapped;
      Autodesk.Revit.Proxy.DB.Steel.ProxyWrappingMethods.WrapFramingProfileServiceDataProxy(data, out data__wrapped);
      return getManagedIFramingProfileServer().FramingProfileUpdate(data__wrapped);
    }

    /// <summary>
    /// Casts the base class's m_managedInstance back to the interface; a null result here would
    /// make FramingProfileUpdate throw NullReferenceException.
    /// </summary>
    internal Autodesk.Revit.DB.Steel.IFramingProfileServer getManagedIFramingProfileServer()
    {
      return m_managedInstance as Autodesk.Revit.DB.Steel.IFramingProfileServer;
    }
  }
}
