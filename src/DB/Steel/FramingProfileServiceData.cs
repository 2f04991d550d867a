/*
 * Wraps a native framing profile service data proxy as the public object that
 * IFramingProfileServerManagedWrapper passes to IFramingProfileServer.FramingProfileUpdate. The
 * proxy in m_proxy is the only state, and IsValidObject and both accessors read it. Dispose()
 * releases it through Dispose(true) and ReleaseUnmanagedResources(true), and then suppresses
 * finalization.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.Proxy.DB.Steel;
using Autodesk.Revit.Proxy.DB;

namespace Autodesk.Revit.DB.Steel
{
  public class FramingProfileServiceData : IDisposable
  {
    internal Autodesk.Revit.Proxy.DB.Steel.FramingProfileServiceDataProxy m_proxy;

    /// <summary>
    /// A null or differently typed proxy leaves m_proxy null, after which IsValidObject throws
    /// NullReferenceException.
    /// </summary>
    internal FramingProfileServiceData(object proxy)
    {
      m_proxy = proxy as Autodesk.Revit.Proxy.DB.Steel.FramingProfileServiceDataProxy;
    }

    ~FramingProfileServiceData() { ReleaseUnmanagedResources(false); }

    /// <summary>
    /// Only the disposing path touches m_proxy; with false, as the finalizer passes, nothing is
    /// released.
    /// </summary>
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

    internal Autodesk.Revit.Proxy.DB.Steel.FramingProfileServiceDataProxy getProxy()
    {
      return m_proxy;
    }

    internal Autodesk.Revit.Proxy.DB.Steel.FramingProfileServiceDataProxy getProxyAsFramingProfileServiceDataProxy()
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
