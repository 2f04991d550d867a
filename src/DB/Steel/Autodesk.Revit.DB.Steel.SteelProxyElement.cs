using Autodesk.Revit.Proxy.DB.Steel;

namespace Autodesk.Revit.DB.Steel
{
	public class SteelProxyElement : Element
	{
		/// <summary>
		/// A proxy of another type reaches the base as null.
		/// </summary>
		internal SteelProxyElement(object proxy) : base(proxy as SteelProxyElementProxy)
		{
		}

		/// <summary>
		/// The public constructor takes its proxy from Module1.SteelProxyElement_NewProxy.
		/// </summary>
		public SteelProxyElement() : base(global::Module1.SteelProxyElement_NewProxy())
		{
		}

		internal SteelProxyElementProxy getProxyAsSteelProxyElementProxy()
		{
			return getProxy() as SteelProxyElementProxy;
		}
	}
}
