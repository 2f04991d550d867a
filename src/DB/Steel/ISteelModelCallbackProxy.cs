using System;
using System.Runtime.InteropServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.Proxy.DB.Steel;
using Autodesk.Revit.Proxy.DB;

namespace Autodesk.Revit.DB.Steel
{
  /// <summary>
  /// Exposes a natively implemented model callback to managed code through its native wrapper.
  /// </summary>
  internal class ISteelModelCallbackProxy : Autodesk.Revit.DB.Steel.ISteelModelCallback, IDisposable
  {
    private Autodesk.Revit.Proxy.DB.Steel.ISteelModelCallbackNativeWrapper m_proxy;

    internal ISteelModelCallbackProxy( object pNativeWrapper )
    {
      // A wrapper of another type leaves m_proxy null; the release below guards against that.
      m_proxy = pNativeWrapper as Autodesk.Revit.Proxy.DB.Steel.ISteelModelCallbackNativeWrapper;
    }

    ~ISteelModelCallbackProxy() { ReleaseUnmanagedResources(false); }

    protected virtual void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // Only explicit disposal releases the wrapper, since during finalization the wrapper object
      // may already be finalized.
      if(disposing)
      {
        if(m_proxy != null)
          m_proxy.Dispose();
      }
    }

    internal Autodesk.Revit.Proxy.DB.Steel.ISteelModelCallbackNativeWrapper getProxy()
    {
      return m_proxy;
    }

    internal Autodesk.Revit.Proxy.DB.Steel.ISteelModelCallbackNativeWrapper getProxyAsISteelModelCallbackBase()
    {
      return m_proxy;
    }

    #region IDisposable Support
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if(disposing)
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
      // Once released, the finalizer is unnecessary, so it is suppressed.
      System.GC.SuppressFinalize(this);
    }
    #endregion
  }
}
