/*
 * Describes one input member of a steel connection as a public object backed by a native
 * SteelInputMemberInfoProxy. It is built from an element id and a Guid, from another instance, or
 * internally around an existing proxy. ISteelModelCallbackProxy and ISteelElementProxy convert
 * their lists to and from these proxies. Dispose() releases the proxy, while the finalizer
 * releases nothing.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.DB.Steel;
using Autodesk.Revit.Proxy.DB;

namespace Autodesk.Revit.DB.Steel
{
  /// <summary>
  /// This structure contains data necessary to propagate semantic information about an inputs of the connection from the owner code to the connection code.
  /// </summary>
  public class SteelInputMemberInfo : IDisposable
  {
    internal Autodesk.Revit.Proxy.DB.Steel.SteelInputMemberInfoProxy m_proxy;

    /// <summary>
    /// Wraps a native proxy that already exists; any other object leaves m_proxy null, and
    /// IsValidObject then throws NullReferenceException.
    /// </summary>
    internal SteelInputMemberInfo(object proxy)
    {
      m_proxy = proxy as Autodesk.Revit.Proxy.DB.Steel.SteelInputMemberInfoProxy;
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    public SteelInputMemberInfo(ElementId elemId, Guid guid)
    {
      // The id and Guid are handed to CreateSteelInputMemberInfoProxy, which returns the native
      // proxy that Dispose() later releases.
      m_proxy = Autodesk.Revit.Proxy.DB.Steel.ProxyWrappingMethods.CreateSteelInputMemberInfoProxy(elemId, guid);
    }

    /// <summary>
    /// Copy constructor.
    /// </summary>
    public SteelInputMemberInfo(SteelInputMemberInfo other)
    {
      // The public object other is passed to the factory whole, not its proxy, and a null other
      // reaches the factory as is.
      m_proxy = Autodesk.Revit.Proxy.DB.Steel.ProxyWrappingMethods.CreateSteelInputMemberInfoProxy(other);
    }

    ~SteelInputMemberInfo() { ReleaseUnmanagedResources(false); }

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

    internal Autodesk.Revit.Proxy.DB.Steel.SteelInputMemberInfoProxy getProxy()
    {
      return m_proxy;
    }

    internal Autodesk.Revit.Proxy.DB.Steel.SteelInputMemberInfoProxy getProxyAsSteelInputMemberInfoProxy()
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
