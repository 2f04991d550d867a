/*
 * Registers a factory that turns an add-in object implementing IFramingProfileServer into an
 * IFramingProfileServerManagedWrapper. create() builds an instance, and its private constructor
 * adds it to MapOfManagedWrapperCreators under the interface type.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExternalService;
using Autodesk.Revit.Proxy.DB.Steel;
using Autodesk.Revit.Proxy.DB;

namespace Autodesk.Revit.DB.Steel
{
  internal class IFramingProfileServerInterfaceWrapperCreator : InterfaceManagedWrapperCreator
  {
    public static void create()
    {
      s_managedWrapperCreator = new IFramingProfileServerInterfaceWrapperCreator();
    }

    /// <summary>
    /// Returns null for null or for an object that does not implement IFramingProfileServer, so the
    /// caller gets no wrapper rather than an exception.
    /// </summary>
    public virtual ProxyInterfaceBase createManagedWrapper(object interfaceObject)
    {
      var result = interfaceObject as Autodesk.Revit.DB.Steel.IFramingProfileServer;
      if (result != null)
        return new IFramingProfileServerManagedWrapper(result);

      return null;
    }

    private IFramingProfileServerInterfaceWrapperCreator()
    {
      MapOfManagedWrapperCreators.add(typeof(Autodesk.Revit.DB.Steel.IFramingProfileServer), this);
    }

    private static IFramingProfileServerInterfaceWrapperCreator s_managedWrapperCreator = null;
  }
}
