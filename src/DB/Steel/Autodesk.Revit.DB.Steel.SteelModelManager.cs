/*
 * Holds a SteelModelManagerProxy behind the standard IDisposable pattern; disposing releases the
 * proxy when it implements IDisposable, and otherwise the object only forwards IsValidObject and
 * hands the proxy back to internal callers.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.DB.Steel
{
	public class SteelModelManager : IDisposable
	{
		internal Autodesk.Revit.Proxy.DB.Steel.SteelModelManagerProxy m_proxy;

		internal SteelModelManager(object proxy)
		{
			// A proxy of another type yields null here instead of an exception.
			m_proxy = proxy as Autodesk.Revit.Proxy.DB.Steel.SteelModelManagerProxy;
		}

		private void DestroyInstance()
		{
			ReleaseUnmanagedResources(true);
		}

		private void FinalizeInstance()
		{
			ReleaseUnmanagedResources(false);
		}

		protected virtual void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				IDisposable disposableProxy = m_proxy as IDisposable;
				if (disposableProxy != null)
				{
					disposableProxy.Dispose();
				}
			}
		}

		public bool IsValidObject
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return m_proxy.IsValidObject;
			}
		}

		internal Autodesk.Revit.Proxy.DB.Steel.SteelModelManagerProxy getProxy()
		{
			return m_proxy;
		}

		internal Autodesk.Revit.Proxy.DB.Steel.SteelModelManagerProxy getProxyAsSteelModelManagerProxy()
		{
			return this.m_proxy;
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Both branches forward the flag unchanged, so Dispose(false) never disposes the
			// proxy.
			if (disposing)
			{
				this.ReleaseUnmanagedResources(true);
			}
			else
			{
				this.ReleaseUnmanagedResources(false);
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			// Prevents a later finalizer call after an explicit Dispose.
			GC.SuppressFinalize(this);
		}
	}
}
