/*
 * Forwards the native ModifyConnectionParameters call to an add-in's
 * IModifyConnectionParametersServer. The incoming data proxy is wrapped into a public
 * ModifyConnectionParametersServiceData, and the add-in object kept by the base class is cast back
 * by getManagedIModifyConnectionParametersServer. The add-in's flag is returned unchanged.
 */
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.DB.Structure;

namespace Autodesk.Revit.DB.Structure
{
  internal class IModifyConnectionParametersServerManagedWrapper : Autodesk.Revit.DB.ExternalService.IExternalServerManagedWrapper, Autodesk.Revit.Proxy.DB.Structure.IModifyConnectionParametersServerBase
  {
    internal IModifyConnectionParametersServerManagedWrapper( IModifyConnectionParametersServer managedInstance )
      : base( managedInstance )
    {
    }

    [return: MarshalAs( UnmanagedType.U1 )]
    public virtual bool ModifyConnectionParameters(Autodesk.Revit.Proxy.DB.Structure.ModifyConnectionParametersServiceDataProxy data)
    {
      Autodesk.Revit.DB.Structure.ModifyConnectionParametersServiceData data__wrapped;
      Autodesk.Revit.Proxy.DB.Structure.ProxyWrappingMethods.WrapModifyConnectionParametersServiceDataProxy(data, out data__wrapped);
      return getManagedIModifyConnectionParametersServer().ModifyConnectionParameters(data__wrapped);
    }

    /// <summary>
    /// A null cast result would make ModifyConnectionParameters throw NullReferenceException; the
    /// constructor accepts only this interface type.
    /// </summary>
    internal Autodesk.Revit.DB.Structure.IModifyConnectionParametersServer getManagedIModifyConnectionParametersServer()
    {
      return m_managedInstance as Autodesk.Revit.DB.Structure.IModifyConnectionParametersServer;
    }
  }
}
