/*
 * Presents a native modeless UI wrapper to managed code as an IModelessUI, forwarding
 * SelectionChanged and AccessGranted to m_proxy. Dispose() releases the wrapper through
 * Dispose(true) and ReleaseUnmanagedResources(true), then suppresses finalization. The finalizer
 * calls the release with false, which frees nothing.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.Revit;
using Autodesk.Revit.DB;
using Autodesk.Revit.Proxy.UI;

namespace Autodesk.Revit.UI
{
  internal class IModelessUIProxy : IModelessUI, IDisposable
  {
    private Autodesk.Revit.Proxy.UI.IModelessUINativeWrapper m_proxy;

    /// <summary>
    /// A wrapper of another type, or null, leaves m_proxy null, and both forwarding calls then
    /// throw NullReferenceException.
    /// </summary>
    internal IModelessUIProxy( object pNativeWrapper )
    {
      m_proxy = pNativeWrapper as Autodesk.Revit.Proxy.UI.IModelessUINativeWrapper;
    }

    ~IModelessUIProxy() { ReleaseUnmanagedResources(false); }

    protected virtual void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if( disposing )
      {
        if( m_proxy != null )
          m_proxy.Dispose();
      }
    }

    internal Autodesk.Revit.Proxy.UI.IModelessUINativeWrapper getProxy()
    {
      return m_proxy;
    }

    internal Autodesk.Revit.Proxy.UI.IModelessUINativeWrapper getProxyAsIModelessUIBase()
    {
      return m_proxy;
    }

    public virtual void SelectionChanged()
    {
      m_proxy.SelectionChanged();
    }

    public virtual void AccessGranted()
    {
      m_proxy.AccessGranted();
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
      System.GC.SuppressFinalize(this);
    }
    #endregion
  }
}
