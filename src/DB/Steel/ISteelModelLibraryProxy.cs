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
  /// This class represents a proxy for Managed ISteelModelLibrary
  /// </summary>
  /// <remarks>
  /// This class creates a link between native code and managed code. Its purpose is to store the native wrapper object
  /// and release it when this object is disposed.
  /// </remarks>
  internal class ISteelModelLibraryProxy : ISteelModelLibrary, IDisposable
  {
    #region fields, constructors
    /// <summary>
    /// unmanaged object
    /// </summary>
    private Autodesk.Revit.Proxy.DB.Steel.ISteelModelLibraryNativeWrapper m_proxy = null;
    // This constructor shouldn't be public.
    // Should be protected or internal or private as long as bridge interface can call it.
    internal ISteelModelLibraryProxy(object pNativeWrapper)
    {
      // A wrapper of the wrong type leaves m_proxy null through the as cast, and disposal then
      // does nothing.
      m_proxy = (pNativeWrapper as Autodesk.Revit.Proxy.DB.Steel.ISteelModelLibraryNativeWrapper);
    }
    #endregion
    #region Dispose pattern

    /// <summary>
    /// Releases the wrapped native object when this object is disposed.
    /// </summary>
    private void dispose()
    {
      ReleaseUnmanagedResources(true);
    }

    /// <summary>
    /// Runs the release step for finalization; the wrapped native object is left alone.
    /// </summary>
    private void finalizeProxy()
    {
      ReleaseUnmanagedResources(false);
    }

    /// <summary>
    /// Disposes the wrapped native object when called from Dispose.
    /// </summary>
    /// <param name="disposing"></param>
    protected virtual void ReleaseUnmanagedResources(bool disposing)
    {
      // The native wrapper is disposed only on the disposing path; during finalization other
      // managed objects may already have been collected.
      if (disposing)
      {
        IDisposable disposableProxy = m_proxy;
        if (disposableProxy != null)
        {
          disposableProxy.Dispose();
        }
      }
    }

    #endregion

    #region ISteelModelLibrary Members
    /// <summary>
    /// The unique ids are handed to the native library, and the keys it returns come back as a
    /// new list.
    /// </summary>
    public virtual System.Collections.Generic.IList<string> GetKeys(SteelElementParamType paramType, Document doc, System.Collections.Generic.IList<System.Guid> arr)
    {
      System.Collections.Generic.IList<System.Guid> arrProxy = null;
      System.Collections.Generic.IList<string> retValue = null;
      global::Module1.System_Guid_IListToNativeList(arr, ref arrProxy, null);
      global::Module1.String_IListToManagedList(m_proxy.GetKeys(paramType, doc == null ? null : doc.getProxy(), arrProxy), ref retValue, null);
      return retValue;
    }

    /// <summary>
    /// Same flow as GetKeys but with integer keys.
    /// </summary>
    public virtual System.Collections.Generic.IList<int> GetIntKeys(SteelElementParamType paramType, Document doc, System.Collections.Generic.IList<System.Guid> arr)
    {
      System.Collections.Generic.IList<System.Guid> arrProxy = null;
      System.Collections.Generic.IList<int> retValue = null;
      global::Module1.System_Guid_IListToNativeList(arr, ref arrProxy, null);
      global::Module1.System_Int32_IListToManagedList(m_proxy.GetIntKeys(paramType, doc == null ? null : doc.getProxy(), arrProxy), ref retValue, null);
      return retValue;
    }

    public virtual string GetParamDescription(SteelElementParamType paramType, int key)
    {
      return m_proxy.GetParamDescription(paramType, key);
    }

    public virtual string GetParamDescription(SteelElementParamType paramType, string key)
    {
      return m_proxy.GetParamDescription(paramType, key);
    }

    #endregion

    #region Helper Functions

    /// <summary>
    /// get function for referencing unmanaged object from managed code
    /// </summary>
    /// <returns>unmanaged object pointer</returns>
    internal Autodesk.Revit.Proxy.DB.Steel.ISteelModelLibraryNativeWrapper getProxy()
    {
      return m_proxy;
    }

    internal Autodesk.Revit.Proxy.DB.Steel.ISteelModelLibraryNativeWrapper getProxyAsISteelModelLibraryBase()
    {
      return m_proxy;
    }

    #endregion
    #region IDisposable Members

    /// <summary>
    /// Lets exceptions that signal corrupted process state, raised in native code during release,
    /// reach this method instead of bypassing it.
    /// </summary>
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(bool disposing)
    {
      if (disposing)
      {
        this.ReleaseUnmanagedResources(true);
      }
      else
      {
        this.ReleaseUnmanagedResources(false);
      }
    }

    /// <summary>
    /// SuppressFinalize runs after release, so a finished Dispose needs no finalizer pass.
    /// </summary>
    public void Dispose()
    {
      this.Dispose(true);
      System.GC.SuppressFinalize(this);
    }
    #endregion

  }
}
