/*
 * Wraps a native steel warnings proxy in a public disposable object. The proxy in m_proxy is its
 * only state, and IsValidObject and both accessors read it. Dispose() releases it by way of
 * Dispose(true) and ReleaseUnmanagedResources(true), then suppresses finalization.
 */
using System.Runtime.InteropServices;
using System;

namespace Autodesk.Revit.DB.Steel
{
  public class AsyncWarnings : IDisposable
  {
    internal Autodesk.Revit.Proxy.DB.Steel.AsyncWarningsProxy m_proxy;

    /// <summary>
    /// Null, or an object that is not an AsyncWarningsProxy, leaves m_proxy null. IsValidObject
    /// then throws NullReferenceException, while disposal skips the release.
    /// </summary>
    internal AsyncWarnings(object proxy)
    {
      m_proxy = proxy as Autodesk.Revit.Proxy.DB.Steel.AsyncWarningsProxy;
    }

    /// <summary>
    /// Passes false, so finalization releases nothing and the proxy is freed only through
    /// Dispose().
    /// </summary>
    ~AsyncWarnings() { ReleaseUnmanagedResources(false); }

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

    internal Autodesk.Revit.Proxy.DB.Steel.AsyncWarningsProxy getProxy()
    {
      return m_proxy;
    }

    internal Autodesk.Revit.Proxy.DB.Steel.AsyncWarningsProxy getProxyAsAsyncWarningsProxy()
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
