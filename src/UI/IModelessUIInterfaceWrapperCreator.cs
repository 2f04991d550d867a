/*
 * Registers a factory for add-in IModelessUI objects. create() builds an instance, and the private
 * constructor adds it to MapOfManagedWrapperCreators under typeof(IModelessUI).
 * createManagedWrapper returns an IModelessUIManagedWrapper for a matching object, or null
 * otherwise.
 */
using Autodesk.Revit;
using Autodesk.Revit.DB;
using Autodesk.Revit.Proxy.UI;

namespace Autodesk.Revit.UI
{
  internal class IModelessUIInterfaceWrapperCreator : InterfaceManagedWrapperCreator
  {
    public static void create()
    {
      s_managedWrapperCreator = new IModelessUIInterfaceWrapperCreator();
    }

    public virtual ProxyInterfaceBase createManagedWrapper(object interfaceObject)
    {
      var result = interfaceObject as Autodesk.Revit.UI.IModelessUI;
      if (result != null)
        return new IModelessUIManagedWrapper(result);

      return null;
    }

    private IModelessUIInterfaceWrapperCreator()
    {
      MapOfManagedWrapperCreators.add(typeof(Autodesk.Revit.UI.IModelessUI), this);
    }

    private static IModelessUIInterfaceWrapperCreator s_managedWrapperCreator = null;
  }
}
