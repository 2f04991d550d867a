using System;
using Autodesk.Revit;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Analysis;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.Exceptions;
using Autodesk.Revit.Proxy;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.UI;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.DB.Events;

namespace Autodesk.Revit.UI
{
  /// <summary>
  /// This class represents interface to interact with modeless dialogs.
  /// </summary>
  /// <remarks>Dispose function could be called for this object.</remarks>
  public class ModelessUIManager : IDisposable
  {
    #region fields, constructors
    internal Autodesk.Revit.Proxy.UI.ModelessUIManagerProxy m_proxy;
    internal ModelessUIManager(object proxy)
    {
      // A proxy of another type leaves m_proxy null, and IsValidObject would then throw.
      m_proxy = (proxy as Autodesk.Revit.Proxy.UI.ModelessUIManagerProxy);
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
      // Only an explicit Dispose releases the proxy; the finalization path leaves it untouched.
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
        // Reads validity from the proxy, so it needs a non-null m_proxy even after Dispose.
        return m_proxy.IsValidObject;
      }
    }
    #endregion

    #region Helper Functions

    /// <summary>
    /// get function for referencing unmanaged object from managed code
    /// </summary>
    /// <returns>unmanaged object pointer</returns>
    internal Autodesk.Revit.Proxy.UI.ModelessUIManagerProxy getProxy()
    {
      return m_proxy;
    }

    internal Autodesk.Revit.Proxy.UI.ModelessUIManagerProxy getProxyAsModelessUIManagerProxy()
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
    /// Release runs first, then finalization is suppressed for this object.
    /// </summary>
    public void Dispose()
    {
      this.Dispose(true);
      System.GC.SuppressFinalize(this);
    }
    #endregion

  }
}
