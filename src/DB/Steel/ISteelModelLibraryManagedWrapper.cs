/*
 * Forwards ISteelModelLibraryBase calls to a managed ISteelModelLibrary. The document proxy and
 * Guid list are converted before each key lookup, and the returned key lists are converted back,
 * while SteelElementParamTypeProxy values, keys and description strings pass through unchanged.
 * The paired creator registers itself for typeof(ISteelModelLibrary) when create() runs and wraps
 * any object that implements that interface.
 */
using System;
using System.Resources;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Visual;
using Autodesk.Revit.UI;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.Proxy.DB.Steel;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy;

namespace Autodesk.Revit.DB.Steel
{
  /// <summary>
  /// This class represents a wrapper class for Managed ISteelModelLibrary
  /// </summary>
  /// <remarks>
  /// This class creates a link between native code and managed code. Its purpose is to store
  /// reference to instance of the corresponding managed class and forward the calls to it.
  /// </remarks>
  internal class ISteelModelLibraryManagedWrapper : ISteelModelLibraryBase
  {
    #region fields, constructors
    /// <summary>
    /// instance of Managed class that must implements ISteelModelLibrary
    /// </summary>
    protected ISteelModelLibrary m_managedInstance;
    /// <summary>
    /// Constructor that creates link between this class and corresponding managed class.
    /// </summary>
    /// <param name="managedInstance">instance of corresponding managed class</param>
    internal ISteelModelLibraryManagedWrapper(ISteelModelLibrary managedInstance)
    {
      // Not checked for null; each forwarding method dereferences it, and the creator below passes
      // only non-null instances.
      m_managedInstance = managedInstance;
    }

    #endregion

    #region ISteelModelLibrary Members
    /// <summary>
    /// The document goes through m_callGetProxyFromNative and the Guids through createProxyList.
    /// The managed string keys are then rebuilt into a new list that starts as null, so the caller
    /// gets whatever that conversion produces.
    /// </summary>
    public virtual System.Collections.Generic.IList<string> GetKeys(Autodesk.Revit.Proxy.DB.Steel.SteelElementParamTypeProxy paramType, Autodesk.Revit.Proxy.DB.DocumentProxy doc, System.Collections.Generic.IList<System.Guid> arr)
    {
      System.Collections.Generic.IList<string> retValueIList = null;
      System.Collections.Generic.IList<System.Guid> arrSystem_Collections_Generic_IList1 = null;
      Document docDocument = null;
      doc.m_callGetProxyFromNative(doc, ref docDocument);
      ManagedWrapperUtilities.createProxyList(arr, ref arrSystem_Collections_Generic_IList1, null);
      System.Collections.Generic.IList<string> retValue = m_managedInstance.GetKeys(paramType, docDocument, arrSystem_Collections_Generic_IList1);
      ManagedWrapperUtilities.createProxyList(retValue, ref retValueIList, null);
      return retValueIList;
    }

    /// <summary>
    /// Same path as GetKeys, except the keys come back as ints.
    /// </summary>
    public virtual System.Collections.Generic.IList<int> GetIntKeys(Autodesk.Revit.Proxy.DB.Steel.SteelElementParamTypeProxy paramType, Autodesk.Revit.Proxy.DB.DocumentProxy doc, System.Collections.Generic.IList<System.Guid> arr)
    {
      System.Collections.Generic.IList<int> retValueIList = null;
      System.Collections.Generic.IList<System.Guid> arrSystem_Collections_Generic_IList1 = null;
      Document docDocument = null;
      doc.m_callGetProxyFromNative(doc, ref docDocument);
      ManagedWrapperUtilities.createProxyList(arr, ref arrSystem_Collections_Generic_IList1, null);
      System.Collections.Generic.IList<int> retValue = m_managedInstance.GetIntKeys(paramType, docDocument, arrSystem_Collections_Generic_IList1);
      ManagedWrapperUtilities.createProxyList(retValue, ref retValueIList, null);
      return retValueIList;
    }

    /// <summary>
    /// The two overloads differ only in the key type; both forward paramType and key unchanged and
    /// return the managed string directly.
    /// </summary>
    public virtual string GetParamDescription(Autodesk.Revit.Proxy.DB.Steel.SteelElementParamTypeProxy paramType, int key)
    {
      return m_managedInstance.GetParamDescription(paramType, key);
    }

    public virtual string GetParamDescription(Autodesk.Revit.Proxy.DB.Steel.SteelElementParamTypeProxy paramType, string key)
    {
      return m_managedInstance.GetParamDescription(paramType, key);
    }

    #endregion

    #region Helper Functions
    internal ISteelModelLibrary getManagedISteelModelLibrary()
    {
      // Gives the managed implementation back to code holding only this wrapper.
      return m_managedInstance;
    }
    #endregion
  }
  /// <summary>
  /// Each create() call constructs a creator whose private constructor adds it to
  /// MapOfManagedWrapperCreators, keeping the latest one in the static field.
  /// </summary>
  internal class ISteelModelLibraryInterfaceWrapperCreator : InterfaceManagedWrapperCreator
  {
    static ISteelModelLibraryInterfaceWrapperCreator s_managedWrapperCreator = null;
    public static void create()
    {
      s_managedWrapperCreator = new ISteelModelLibraryInterfaceWrapperCreator();
    }

    public virtual global::ProxyInterfaceBase createManagedWrapper(object interfaceObject)
    {
      // The as cast returns null for null input or objects that do not implement
      // ISteelModelLibrary, so no wrapper is built for them.
      ISteelModelLibrary retObj = interfaceObject as ISteelModelLibrary;
      if (retObj != null)
      {
        return new ISteelModelLibraryManagedWrapper(retObj);
      }
      return null;
    }

    private ISteelModelLibraryInterfaceWrapperCreator()
    {
      MapOfManagedWrapperCreators.add(typeof(ISteelModelLibrary), this);
    }
  }
}
