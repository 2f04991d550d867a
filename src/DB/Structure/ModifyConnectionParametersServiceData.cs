/*
 * Carries connection modification data to the add-in as a public disposable object backed by a
 * native ModifyConnectionParametersServiceDataProxy.
 * IModifyConnectionParametersServerManagedWrapper obtains it from the incoming proxy. The proxy in
 * m_proxy is the only state, read by IsValidObject and both accessors. Dispose() releases it
 * through Dispose(true) and ReleaseUnmanagedResources(true) before suppressing finalization.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.Proxy.DB.Structure;
using Autodesk.Revit.Proxy.DB;

namespace Autodesk.Revit.DB.Structure
{
  /// <summary>
  /// This class contains information for the document manager about which connections should be modified.
  /// </summary>
  public class ModifyConnectionParametersServiceData : IDisposable
  {
    internal Autodesk.Revit.Proxy.DB.Structure.ModifyConnectionParametersServiceDataProxy m_proxy;

    /// <summary>
    /// Null or a proxy of another type leaves m_proxy null, after which IsValidObject throws
    /// NullReferenceException.
    /// </summary>
    internal ModifyConnectionParametersServiceData(object proxy)
    {
      m_proxy = proxy as Autodesk.Revit.Proxy.DB.Structure.ModifyConnectionParametersServiceDataProxy;
    }

    /// <summary>
    /// Calls the release with false, which disposes nothing, so only Dispose() frees the proxy.
    /// </summary>
    ~ModifyConnectionParametersServiceData() { ReleaseUnmanagedResources(false); }

    protected virtual void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        if (m_proxy != null)
          m_proxy.Dispose();
      }
    }

    public bool IsValidObject
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get { return m_proxy.IsValidObject; }
    }

    internal Autodesk.Revit.Proxy.DB.Structure.ModifyConnectionParametersServiceDataProxy getProxy()
    {
      return m_proxy;
    }

    internal Autodesk.Revit.Proxy.DB.Structure.ModifyConnectionParametersServiceDataProxy getProxyAsModifyConnectionParametersServiceDataProxy()
    {
      return m_proxy;
    }

    #region IDisposable Support
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        ReleaseUnmanagedResources(true);
      }
      else
      {
        ReleaseUnmanagedResources(false);
      }
    }

    public void Dispose()
    {
      Dispose(true);
      System.GC.SuppressFinalize(this);
    }
    #endregion
  }
}
