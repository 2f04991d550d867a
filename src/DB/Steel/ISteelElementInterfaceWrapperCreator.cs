/*
 * Registers a factory for wrapping add-in ISteelElement objects. create() builds an instance, and
 * the private constructor adds it to MapOfManagedWrapperCreators under typeof(ISteelElement).
 * createManagedWrapper then wraps a matching object in ISteelElementManagedWrapper, or returns
 * null for anything else, null included.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.Proxy.DB.Steel;
using Autodesk.Revit.Proxy.DB;

namespace Autodesk.Revit.DB.Steel
{
  internal class ISteelElementInterfaceWrapperCreator : InterfaceManagedWrapperCreator
  {
    public static void create()
    {
      s_managedWrapperCreator = new ISteelElementInterfaceWrapperCreator();
    }

    public virtual ProxyInterfaceBase createManagedWrapper(object interfaceObject)
    {
      var result = interfaceObject as Autodesk.Revit.DB.Steel.ISteelElement;
      if (result != null)
        return new ISteelElementManagedWrapper(result);

      return null;
    }

    private ISteelElementInterfaceWrapperCreator()
    {
      MapOfManagedWrapperCreators.add(typeof(Autodesk.Revit.DB.Steel.ISteelElement), this);
    }

    private static ISteelElementInterfaceWrapperCreator s_managedWrapperCreator = null;
  }
}
