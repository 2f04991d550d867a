/*
 * Registers a factory that wraps add-in IModifyConnectionParametersServer objects for the native
 * side. create() builds an instance, and its private constructor adds it to
 * MapOfManagedWrapperCreators under that interface type. createManagedWrapper then returns an
 * IModifyConnectionParametersServerManagedWrapper for a matching object.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExternalService;
using Autodesk.Revit.Proxy.DB.Structure;
using Autodesk.Revit.Proxy.DB;

namespace Autodesk.Revit.DB.Structure
{
  internal class IModifyConnectionParametersServerInterfaceWrapperCreator : InterfaceManagedWrapperCreator
  {
    public static void create()
    {
      s_managedWrapperCreator = new IModifyConnectionParametersServerInterfaceWrapperCreator();
    }

    /// <summary>
    /// Null or a non-matching object yields null.
    /// </summary>
    public virtual ProxyInterfaceBase createManagedWrapper(object interfaceObject)
    {
      var result = interfaceObject as Autodesk.Revit.DB.Structure.IModifyConnectionParametersServer;
      if (result != null)
        return new IModifyConnectionParametersServerManagedWrapper(result);

      return null;
    }

    private IModifyConnectionParametersServerInterfaceWrapperCreator()
    {
      MapOfManagedWrapperCreators.add(typeof(Autodesk.Revit.DB.Structure.IModifyConnectionParametersServer), this);
    }

    private static IModifyConnectionParametersServerInterfaceWrapperCreator s_managedWrapperCreator = null;
  }
}
