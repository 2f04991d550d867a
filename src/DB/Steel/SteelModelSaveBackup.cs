using System;
using Autodesk.Revit;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Analysis;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.Exceptions;
using Autodesk.Revit.Proxy;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.DB.Steel;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.DB.Events;

namespace Autodesk.Revit.DB.Steel
{
  /// <summary>
  /// This class represents SteelModelSaveBackup used as part of backup save process of a Revit steel project
  /// </summary>
  public class SteelModelSaveBackup : IDisposable
  {
    #region fields, constructors
    internal Autodesk.Revit.Proxy.DB.Steel.SteelModelSaveBackupProxy m_proxy;
    internal SteelModelSaveBackup(object proxy)
    {
      // A proxy of another type leaves m_proxy null; disposal then does nothing and IsValidObject
      // throws.
      m_proxy = (proxy as Autodesk.Revit.Proxy.DB.Steel.SteelModelSaveBackupProxy);
    }
    #endregion
    #region Dispose pattern

    /// <summary>
    /// Releases the wrapped proxy when this object is disposed.
    /// </summary>
    private void dispose()
    {
      ReleaseUnmanagedResources(true);
    }

    /// <summary>
    /// Runs the release step for finalization; the wrapped proxy is left alone.
    /// </summary>
    private void finalizeProxy()
    {
      ReleaseUnmanagedResources(false);
    }

    /// <summary>
    /// Disposes the wrapped proxy when called from Dispose.
    /// </summary>
    /// <param name="disposing"></param>
    protected virtual void ReleaseUnmanagedResources(bool disposing)
    {
      // The proxy is disposed only when disposing is true; finalization does not touch other
      // managed objects.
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

    #region Operations
    /// <summary>
    /// Indicates whether this object is valid
    /// </summary>
    public bool IsValidObject
    {
      get
      {
        // Depends on m_proxy being set; the constructor's cast may leave it null.
        return m_proxy.IsValidObject;
      }
    }
    #endregion

    #region Helper Functions

    /// <summary>
    /// get function for referencing unmanaged object from managed code
    /// </summary>
    /// <returns>unmanaged object pointer</returns>
    internal Autodesk.Revit.Proxy.DB.Steel.SteelModelSaveBackupProxy getProxy()
    {
      return m_proxy;
    }

    internal Autodesk.Revit.Proxy.DB.Steel.SteelModelSaveBackupProxy getProxyAsSteelModelSaveBackupProxy()
    {
      return m_proxy;
    }

    #endregion

    #region IDisposable Members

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
    /// Disposes through the virtual overload so that derived classes can take part, then suppresses
    /// finalization.
    /// </summary>
    public void Dispose()
    {
      this.Dispose(true);
      System.GC.SuppressFinalize(this);
    }
    #endregion

  }
}
