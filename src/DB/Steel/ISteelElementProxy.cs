using System;
using System.Runtime.InteropServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.Proxy.DB.Steel;
using Autodesk.Revit.Proxy.DB;

namespace Autodesk.Revit.DB.Steel
{
  /// <summary>
  /// Lets managed code call a steel element implemented natively, through its native wrapper.
  /// </summary>
  internal class ISteelElementProxy : Autodesk.Revit.DB.Steel.ISteelElement, IDisposable
  {
    private Autodesk.Revit.Proxy.DB.Steel.ISteelElementNativeWrapper m_proxy;

    internal ISteelElementProxy( object pNativeWrapper )
    {
      // A wrapper of another type leaves m_proxy null, and disposal then does nothing.
      m_proxy = pNativeWrapper as Autodesk.Revit.Proxy.DB.Steel.ISteelElementNativeWrapper;
    }

    ~ISteelElementProxy() { ReleaseUnmanagedResources(false); }

    protected virtual void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // The native wrapper is released only from Dispose; the finalizer path never touches it,
      // because it may already be gone.
      if(disposing)
      {
        if(m_proxy != null)
          m_proxy.Dispose();
      }
    }

    internal Autodesk.Revit.Proxy.DB.Steel.ISteelElementNativeWrapper getProxy()
    {
      return m_proxy;
    }

    internal Autodesk.Revit.Proxy.DB.Steel.ISteelElementNativeWrapper getProxyAsISteelElementBase()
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
      // Prevents a second, finalizer-driven pass after the wrapper has been released.
      System.GC.SuppressFinalize(this);
    }
    #endregion
  }
}
