/*
 * Connects the module's public steel, structural and modeless UI types to their proxy
 * counterparts, and converts objects and collections between the two sides. ModuleLoad runs when
 * the module loads. It pairs each public type with its proxy type, registers creator functions
 * that wrap a proxy object in a new public object, and installs wrapper creators for six callback
 * interfaces. ModuleUnload later removes those six interface entries from
 * MapOfManagedWrapperCreators. The ConvertProxyToPublic helpers look up a creator from the proxy
 * object at run time, and the list, set and dictionary helpers build new collections item by item
 * on top of those single-object conversions or getProxy. A null collection always converts to
 * null.
 */
using System.Collections.Generic;

internal class Module1
{
	/// <summary>
	/// Creator that ModuleLoad hands to PublicAPIRuntimeMap for AsyncWarnings. It receives the
	/// proxy as an untyped object and constructs a new public object around it, so each call yields
	/// a separate public instance, even for the same proxy.
	/// </summary>
	internal static object AsyncWarnings_AsyncWarningsProxy_Creator(object pProxy)
	{
		return new Autodesk.Revit.DB.Steel.AsyncWarnings(pProxy);
	}

	/// <summary>
	/// Pairs the public type with its proxy type in PublicAPITypeMap. ModuleLoad calls this and the
	/// other RegisterPublicType methods before it registers any creator.
	/// </summary>
	internal static void AsyncWarnings_RegisterPublicType()
	{
		System.Type proxyType = typeof(Autodesk.Revit.Proxy.DB.Steel.AsyncWarningsProxy);
		PublicAPITypeMap.registerPublicTypeMap(typeof(Autodesk.Revit.DB.Steel.AsyncWarnings), proxyType);
	}

	/// <summary>
	/// ModuleLoad registers this pairing but no creator for ExtRevitDwgHost, unlike the types that
	/// have a _Creator method here.
	/// </summary>
	internal static void ExtRevitDwgHost_RegisterPublicType()
	{
		System.Type proxyType = typeof(Autodesk.Revit.Proxy.DB.Steel.ExtRevitDwgHostProxy);
		PublicAPITypeMap.registerPublicTypeMap(typeof(Autodesk.Revit.DB.Steel.ExtRevitDwgHost), proxyType);
	}

	/// <summary>
	/// Registered in ModuleLoad as the creator for FramingProfileServiceData.
	/// FramingProfileServiceDataProxy_ConvertProxyToPublic_IfNecessary can then find it through
	/// PublicAPIRuntimeMap.
	/// </summary>
	internal static object FramingProfileServiceData_FramingProfileServiceDataProxy_Creator(object pProxy)
	{
		return new Autodesk.Revit.DB.Steel.FramingProfileServiceData(pProxy);
	}

	internal static void FramingProfileServiceData_RegisterPublicType()
	{
		System.Type proxyType = typeof(Autodesk.Revit.Proxy.DB.Steel.FramingProfileServiceDataProxy);
		PublicAPITypeMap.registerPublicTypeMap(typeof(Autodesk.Revit.DB.Steel.FramingProfileServiceData), proxyType);
	}

	/// <summary>
	/// Runs the wrapper-creator factory for the framing profile server interface. ModuleUnload
	/// removes the IFramingProfileServer key from MapOfManagedWrapperCreators, so the two lists
	/// must be changed together.
	/// </summary>
	internal static void IFramingProfileServerInterface_DelegateManagedWrapperCreators_Register()
	{
		Autodesk.Revit.DB.Steel.IFramingProfileServerInterfaceWrapperCreator.create();
	}

	/// <summary>
	/// Installs the wrapper creator that IModelessUI_ConvertProxyToNative_IfNecessary relies on
	/// when it wraps a caller's own IModelessUI object. ModuleUnload removes the matching
	/// IModelessUI key.
	/// </summary>
	internal static void IModelessUIInterface_DelegateManagedWrapperCreators_Register()
	{
		Autodesk.Revit.UI.IModelessUIInterfaceWrapperCreator.create();
	}

	/// <summary>
	/// Factory call for the connection-parameters server interface. It is paired with the
	/// IModifyConnectionParametersServer removal in ModuleUnload.
	/// </summary>
	internal static void IModifyConnectionParametersServerInterface_DelegateManagedWrapperCreators_Register()
	{
		Autodesk.Revit.DB.Structure.IModifyConnectionParametersServerInterfaceWrapperCreator.create();
	}

	/// <summary>
	/// Installs the wrapper creator that ISteelElement_ConvertProxyToNative_IfNecessary uses under
	/// the ISteelElement type key, the same key ModuleUnload removes.
	/// </summary>
	internal static void ISteelElementInterface_DelegateManagedWrapperCreators_Register()
	{
		Autodesk.Revit.DB.Steel.ISteelElementInterfaceWrapperCreator.create();
	}

	/// <summary>
	/// Turns a proxy-side steel element into the public interface, in three cases. A null proxy
	/// leaves pPublic as the caller set it. A proxy that is a managed wrapper gives back the public
	/// object it holds, so an object passed down and returned comes back as the same instance. Any
	/// other proxy is wrapped in a new ISteelElementProxy.
	/// </summary>
	internal static void ISteelElement_ConvertNativeToProxy_IfNecessary(Autodesk.Revit.Proxy.DB.Steel.ISteelElementBase pProxy, ref Autodesk.Revit.DB.Steel.ISteelElement pPublic)
	{
		if (pProxy != null)
		{
			// The managed-wrapper test comes first so that a wrapper around a public object is
			// unwrapped rather than wrapped a second time.
			Autodesk.Revit.DB.Steel.ISteelElementManagedWrapper managedWrapper = pProxy as Autodesk.Revit.DB.Steel.ISteelElementManagedWrapper;
			if (null != managedWrapper)
			{
				object managed = managedWrapper.getManagedISteelElement();
				// If the wrapper holds nothing, pPublic keeps its incoming value. If it holds an
				// object that is not an ISteelElement, the as cast sets pPublic to null.
				if (null != managed)
				{
					pPublic = managed as Autodesk.Revit.DB.Steel.ISteelElement;
				}
			}
			else
			{
				// The proxy is cast to the native-wrapper type for the constructor. A proxy that
				// is neither a managed wrapper nor a native wrapper reaches the constructor as
				// null.
				pPublic = new Autodesk.Revit.DB.Steel.ISteelElementProxy(pProxy as Autodesk.Revit.Proxy.DB.Steel.ISteelElementNativeWrapper);
			}
		}
	}

	/// <summary>
	/// Reverse direction. A public ISteelElementProxy is unwrapped to the proxy it already holds,
	/// so an element that came from the proxy side returns as that same proxy. Any other
	/// implementation, such as a caller's own class, goes to MapOfManagedWrapperCreators under the
	/// ISteelElement type key.
	/// </summary>
	internal static void ISteelElement_ConvertProxyToNative_IfNecessary(Autodesk.Revit.DB.Steel.ISteelElement pPublic, ref Autodesk.Revit.Proxy.DB.Steel.ISteelElementBase pProxy)
	{
		// Unlike the native-to-proxy direction, a null input always clears the output here instead
		// of leaving it unchanged.
		if (pPublic == null)
		{
			pProxy = null;
		}
		else
		{
			Autodesk.Revit.DB.Steel.ISteelElementProxy publicProxy = pPublic as Autodesk.Revit.DB.Steel.ISteelElementProxy;
			if (null != publicProxy)
			{
				pProxy = publicProxy.getProxy();
			}
			else
			{
				// The as cast yields null if createManagedWrapper returns null or something that
				// is not an ISteelElementBase.
				pProxy = MapOfManagedWrapperCreators.createManagedWrapper(pPublic, typeof(Autodesk.Revit.DB.Steel.ISteelElement)) as Autodesk.Revit.Proxy.DB.Steel.ISteelElementBase;
			}
		}
	}

	/// <summary>
	/// Factory call for the steel model callback interface, paired with the ISteelModelCallback
	/// removal in ModuleUnload.
	/// </summary>
	internal static void ISteelModelCallbackInterface_DelegateManagedWrapperCreators_Register()
	{
		Autodesk.Revit.DB.Steel.ISteelModelCallbackInterfaceWrapperCreator.create();
	}

	/// <summary>
	/// Factory call for the steel model library interface, paired with the ISteelModelLibrary
	/// removal in ModuleUnload.
	/// </summary>
	internal static void ISteelModelLibraryInterface_DelegateManagedWrapperCreators_Register()
	{
		Autodesk.Revit.DB.Steel.ISteelModelLibraryInterfaceWrapperCreator.create();
	}

	/// <summary>
	/// Same three-way rule as ISteelElement_ConvertProxyToNative_IfNecessary, applied to modeless
	/// UI objects. Null becomes null, a public IModelessUIProxy is unwrapped, and any other
	/// implementation is wrapped under the IModelessUI type key.
	/// </summary>
	internal static void IModelessUI_ConvertProxyToNative_IfNecessary(Autodesk.Revit.UI.IModelessUI pPublic, ref Autodesk.Revit.Proxy.UI.IModelessUIBase pProxy)
	{
		if (pPublic == null)
		{
			pProxy = null;
		}
		else
		{
			Autodesk.Revit.UI.IModelessUIProxy publicProxy = pPublic as Autodesk.Revit.UI.IModelessUIProxy;
			if (null != publicProxy)
			{
				pProxy = publicProxy.getProxy();
			}
			else
			{
				pProxy = MapOfManagedWrapperCreators.createManagedWrapper(pPublic, typeof(Autodesk.Revit.UI.IModelessUI)) as Autodesk.Revit.Proxy.UI.IModelessUIBase;
			}
		}
	}

	/// <summary>
	/// Creator for ModelessUIManager, registered in ModuleLoad.
	/// ModelessUIManagerProxy_ConvertProxyToPublic_IfNecessary reaches it through
	/// PublicAPIRuntimeMap.
	/// </summary>
	internal static object ModelessUIManager_ModelessUIManagerProxy_Creator(object pProxy)
	{
		return new Autodesk.Revit.UI.ModelessUIManager(pProxy);
	}

	internal static void ModelessUIManager_RegisterPublicType()
	{
		System.Type proxyType = typeof(Autodesk.Revit.Proxy.UI.ModelessUIManagerProxy);
		PublicAPITypeMap.registerPublicTypeMap(typeof(Autodesk.Revit.UI.ModelessUIManager), proxyType);
	}

	/// <summary>
	/// Creator for the structural ModifyConnectionParametersServiceData type, registered in
	/// ModuleLoad.
	/// </summary>
	internal static object ModifyConnectionParametersServiceData_ModifyConnectionParametersServiceDataProxy_Creator(object pProxy)
	{
		return new Autodesk.Revit.DB.Structure.ModifyConnectionParametersServiceData(pProxy);
	}

	internal static void ModifyConnectionParametersServiceData_RegisterPublicType()
	{
		System.Type proxyType = typeof(Autodesk.Revit.Proxy.DB.Structure.ModifyConnectionParametersServiceDataProxy);
		PublicAPITypeMap.registerPublicTypeMap(typeof(Autodesk.Revit.DB.Structure.ModifyConnectionParametersServiceData), proxyType);
	}

	/// <summary>
	/// ModuleLoad registers only this type pairing for SteelConnectionUtil and no creator.
	/// </summary>
	internal static void SteelConnectionUtil_RegisterPublicType()
	{
		System.Type proxyType = typeof(Autodesk.Revit.Proxy.DB.Steel.SteelConnectionUtilProxy);
		PublicAPITypeMap.registerPublicTypeMap(typeof(Autodesk.Revit.DB.Steel.SteelConnectionUtil), proxyType);
	}

	/// <summary>
	/// Creator used when SteelInputMemberInfoProxy_ConvertProxyToPublic_IfNecessary, and through it
	/// SteelInputMemberInfoProxy_ProxyIListToManagedList, turns proxies into public objects.
	/// </summary>
	internal static object SteelInputMemberInfo_SteelInputMemberInfoProxy_Creator(object pProxy)
	{
		return new Autodesk.Revit.DB.Steel.SteelInputMemberInfo(pProxy);
	}

	internal static void SteelInputMemberInfo_RegisterPublicType()
	{
		System.Type proxyType = typeof(Autodesk.Revit.Proxy.DB.Steel.SteelInputMemberInfoProxy);
		PublicAPITypeMap.registerPublicTypeMap(typeof(Autodesk.Revit.DB.Steel.SteelInputMemberInfo), proxyType);
	}

	/// <summary>
	/// Creator for SteelModelSaveBackup, registered in ModuleLoad alongside its type pairing.
	/// </summary>
	internal static object SteelModelSaveBackup_SteelModelSaveBackupProxy_Creator(object pProxy)
	{
		return new Autodesk.Revit.DB.Steel.SteelModelSaveBackup(pProxy);
	}

	internal static void SteelModelSaveBackup_RegisterPublicType()
	{
		System.Type proxyType = typeof(Autodesk.Revit.Proxy.DB.Steel.SteelModelSaveBackupProxy);
		PublicAPITypeMap.registerPublicTypeMap(typeof(Autodesk.Revit.DB.Steel.SteelModelSaveBackup), proxyType);
	}

	/// <summary>
	/// Creator for SteelModelInfo, reached by SteelModelInfoProxy_ConvertProxyToPublic_IfNecessary
	/// after ModuleLoad registers it.
	/// </summary>
	internal static object SteelModelInfo_SteelModelInfoProxy_Creator(object pProxy)
	{
		return new Autodesk.Revit.DB.Steel.SteelModelInfo(pProxy);
	}

	internal static void SteelModelInfo_RegisterPublicType()
	{
		System.Type proxyType = typeof(Autodesk.Revit.Proxy.DB.Steel.SteelModelInfoProxy);
		PublicAPITypeMap.registerPublicTypeMap(typeof(Autodesk.Revit.DB.Steel.SteelModelInfo), proxyType);
	}

	/// <summary>
	/// Same rule as ISteelElement_ConvertNativeToProxy_IfNecessary. A null proxy leaves pPublic
	/// untouched. A managed wrapper yields the callback object it holds, or null if that object is
	/// not an ISteelModelCallback. Any other proxy gets a new ISteelModelCallbackProxy around its
	/// native-wrapper cast.
	/// </summary>
	internal static void ISteelModelCallback_ConvertNativeToProxy_IfNecessary(Autodesk.Revit.Proxy.DB.Steel.ISteelModelCallbackBase pProxy, ref Autodesk.Revit.DB.Steel.ISteelModelCallback pPublic)
	{
		if (pProxy != null)
		{
			Autodesk.Revit.DB.Steel.ISteelModelCallbackManagedWrapper managedWrapper = pProxy as Autodesk.Revit.DB.Steel.ISteelModelCallbackManagedWrapper;
			if (null != managedWrapper)
			{
				object managed = managedWrapper.getManagedISteelModelCallback();
				if (null != managed)
				{
					pPublic = managed as Autodesk.Revit.DB.Steel.ISteelModelCallback;
				}
			}
			else
			{
				pPublic = new Autodesk.Revit.DB.Steel.ISteelModelCallbackProxy(pProxy as Autodesk.Revit.Proxy.DB.Steel.ISteelModelCallbackNativeWrapper);
			}
		}
	}

	/// <summary>
	/// A public ISteelModelCallbackProxy returns its own proxy. A caller's own callback object is
	/// wrapped through MapOfManagedWrapperCreators under the ISteelModelCallback key. Null input
	/// clears pProxy.
	/// </summary>
	internal static void ISteelModelCallback_ConvertProxyToNative_IfNecessary(Autodesk.Revit.DB.Steel.ISteelModelCallback pPublic, ref Autodesk.Revit.Proxy.DB.Steel.ISteelModelCallbackBase pProxy)
	{
		if (pPublic == null)
		{
			pProxy = null;
		}
		else
		{
			Autodesk.Revit.DB.Steel.ISteelModelCallbackProxy publicProxy = pPublic as Autodesk.Revit.DB.Steel.ISteelModelCallbackProxy;
			if (null != publicProxy)
			{
				pProxy = publicProxy.getProxy();
			}
			else
			{
				pProxy = MapOfManagedWrapperCreators.createManagedWrapper(pPublic, typeof(Autodesk.Revit.DB.Steel.ISteelModelCallback)) as Autodesk.Revit.Proxy.DB.Steel.ISteelModelCallbackBase;
			}
		}
	}

	/// <summary>
	/// Native-to-proxy rule for the model library. A managed wrapper is unwrapped back to the
	/// caller's library object, and any other proxy is wrapped in a new ISteelModelLibraryProxy. A
	/// null proxy leaves pPublic unchanged.
	/// </summary>
	internal static void ISteelModelLibrary_ConvertNativeToProxy_IfNecessary(Autodesk.Revit.Proxy.DB.Steel.ISteelModelLibraryBase pProxy, ref Autodesk.Revit.DB.Steel.ISteelModelLibrary pPublic)
	{
		if (pProxy != null)
		{
			Autodesk.Revit.DB.Steel.ISteelModelLibraryManagedWrapper managedWrapper = pProxy as Autodesk.Revit.DB.Steel.ISteelModelLibraryManagedWrapper;
			if (null != managedWrapper)
			{
				object managed = managedWrapper.getManagedISteelModelLibrary();
				if (null != managed)
				{
					pPublic = managed as Autodesk.Revit.DB.Steel.ISteelModelLibrary;
				}
			}
			else
			{
				pPublic = new Autodesk.Revit.DB.Steel.ISteelModelLibraryProxy(pProxy as Autodesk.Revit.Proxy.DB.Steel.ISteelModelLibraryNativeWrapper);
			}
		}
	}

	/// <summary>
	/// Proxy-to-native rule for the model library. Existing public proxies are unwrapped, and other
	/// implementations are wrapped under the ISteelModelLibrary key that ModuleUnload later
	/// removes.
	/// </summary>
	internal static void ISteelModelLibrary_ConvertProxyToNative_IfNecessary(Autodesk.Revit.DB.Steel.ISteelModelLibrary pPublic, ref Autodesk.Revit.Proxy.DB.Steel.ISteelModelLibraryBase pProxy)
	{
		if (pPublic == null)
		{
			pProxy = null;
		}
		else
		{
			Autodesk.Revit.DB.Steel.ISteelModelLibraryProxy publicProxy = pPublic as Autodesk.Revit.DB.Steel.ISteelModelLibraryProxy;
			if (null != publicProxy)
			{
				pProxy = publicProxy.getProxy();
			}
			else
			{
				pProxy = MapOfManagedWrapperCreators.createManagedWrapper(pPublic, typeof(Autodesk.Revit.DB.Steel.ISteelModelLibrary)) as Autodesk.Revit.Proxy.DB.Steel.ISteelModelLibraryBase;
			}
		}
	}

	/// <summary>
	/// Creator for SteelModelManager, registered in ModuleLoad and reached by
	/// SteelModelManagerProxy_ConvertProxyToPublic_IfNecessary.
	/// </summary>
	internal static object SteelModelManager_SteelModelManagerProxy_Creator(object pProxy)
	{
		return new Autodesk.Revit.DB.Steel.SteelModelManager(pProxy);
	}

	internal static void SteelModelManager_RegisterPublicType()
	{
		System.Type proxyType = typeof(Autodesk.Revit.Proxy.DB.Steel.SteelModelManagerProxy);
		PublicAPITypeMap.registerPublicTypeMap(typeof(Autodesk.Revit.DB.Steel.SteelModelManager), proxyType);
	}

	/// <summary>
	/// Creator for SteelProxyElement, registered in ModuleLoad.
	/// </summary>
	internal static object SteelProxyElement_SteelProxyElementProxy_Creator(object pProxy)
	{
		return new Autodesk.Revit.DB.Steel.SteelProxyElement(pProxy);
	}

	/// <summary>
	/// A new native steel proxy element, for the public SteelProxyElement constructor.
	/// </summary>
	internal static Autodesk.Revit.Proxy.DB.Steel.SteelProxyElementProxy SteelProxyElement_NewProxy()
	{
		return new Autodesk.Revit.Proxy.DB.Steel.SteelProxyElementProxy();
	}

	internal static void SteelProxyElement_RegisterPublicType()
	{
		System.Type proxyType = typeof(Autodesk.Revit.Proxy.DB.Steel.SteelProxyElementProxy);
		PublicAPITypeMap.registerPublicTypeMap(typeof(Autodesk.Revit.DB.Steel.SteelProxyElement), proxyType);
	}

	/// <summary>
	/// ModuleLoad registers this pairing but no creator for StructuralConnectionBaseUtil.
	/// </summary>
	internal static void StructuralConnectionBaseUtil_RegisterPublicType()
	{
		System.Type proxyType = typeof(Autodesk.Revit.Proxy.DB.Steel.StructuralConnectionBaseUtilProxy);
		PublicAPITypeMap.registerPublicTypeMap(typeof(Autodesk.Revit.DB.Steel.StructuralConnectionBaseUtil), proxyType);
	}

	/// <summary>
	/// ModuleLoad registers this pairing but no creator for StructuralCmdUtil.
	/// </summary>
	internal static void StructuralCmdUtil_RegisterPublicType()
	{
		System.Type proxyType = typeof(Autodesk.Revit.Proxy.DB.Steel.StructuralCmdUtilProxy);
		PublicAPITypeMap.registerPublicTypeMap(typeof(Autodesk.Revit.DB.Steel.StructuralCmdUtil), proxyType);
	}

	/// <summary>
	/// Takes the proxy from a public geometry object, or sets null for a null input.
	/// </summary>
	internal static void GeometryObject_ConvertPublicToProxy_IfNecessary(Autodesk.Revit.DB.GeometryObject pPublicObj, ref Autodesk.Revit.Proxy.DB.GeometryObjectProxy pProxyObj)
	{
		if (pPublicObj == null)
		{
			pProxyObj = null;
		}
		else
		{
			// The explicit cast to APIObject throws InvalidCastException if the object is not an
			// APIObject. The as cast gives null if its proxy is not a GeometryObjectProxy.
			pProxyObj = ((Autodesk.Revit.DB.APIObject)pPublicObj).getProxy() as Autodesk.Revit.Proxy.DB.GeometryObjectProxy;
		}
	}

	/// <summary>
	/// Builds a new proxy list, presized to publicList.Count, in the same order. A null entry stays
	/// null in its slot so indices line up: for example, [a, null, b] becomes [proxy of a, null,
	/// proxy of b].
	/// </summary>
	internal static void FailureMessageProxy_IListToManagedList(IList<Autodesk.Revit.DB.FailureMessage> publicList, ref IList<Autodesk.Revit.Proxy.DB.FailureMessageProxy> proxyList, _api_publictype_tag_ilist tag)
	{
		if (publicList == null)
		{
			proxyList = null;
		}
		else
		{
			proxyList = new List<Autodesk.Revit.Proxy.DB.FailureMessageProxy>(publicList.Count);
			foreach (Autodesk.Revit.DB.FailureMessage item in publicList)
			{
				Autodesk.Revit.Proxy.DB.FailureMessageProxy converted;
				if (item == null)
				{
					converted = null;
				}
				else
				{
					converted = item.getProxy();
				}
				proxyList.Add(converted);
			}
		}
	}

	/// <summary>
	/// Same slot-for-slot conversion as the failure message list, using each CurveLoop's getProxy.
	/// </summary>
	internal static void CurveLoopProxy_IListToManagedList(IList<Autodesk.Revit.DB.CurveLoop> publicList, ref IList<Autodesk.Revit.Proxy.DB.CurveLoopProxy> proxyList, _api_publictype_tag_ilist tag)
	{
		if (publicList == null)
		{
			proxyList = null;
		}
		else
		{
			proxyList = new List<Autodesk.Revit.Proxy.DB.CurveLoopProxy>(publicList.Count);
			foreach (Autodesk.Revit.DB.CurveLoop item in publicList)
			{
				Autodesk.Revit.Proxy.DB.CurveLoopProxy converted;
				if (item == null)
				{
					converted = null;
				}
				else
				{
					converted = item.getProxy();
				}
				proxyList.Add(converted);
			}
		}
	}

	internal static void GeometryObject_ProxyIListToManagedList(IList<Autodesk.Revit.Proxy.DB.GeometryObjectProxy> proxyList, ref IList<Autodesk.Revit.DB.GeometryObject> publicList, _api_publictype_tag_ilist tag)
	{
		if (proxyList == null)
		{
			publicList = null;
		}
		else
		{
			publicList = new List<Autodesk.Revit.DB.GeometryObject>(proxyList.Count);
			foreach (Autodesk.Revit.Proxy.DB.GeometryObjectProxy item in proxyList)
			{
				// converted is reset to null on every pass. A proxy with no registered creator
				// therefore adds null, not the previous item's result, because the conversion
				// helper leaves its ref argument unchanged in that case.
				Autodesk.Revit.DB.GeometryObject converted = null;
				GeometryObjectProxy_ConvertProxyToPublic_IfNecessary(item, ref converted);
				publicList.Add(converted);
			}
		}
	}

	/// <summary>
	/// Element-wise copy into a new list. Guid is a value type, so later changes to either list do
	/// not affect the other.
	/// </summary>
	internal static void System_Guid_IListToManagedList(IList<System.Guid> proxyList, ref IList<System.Guid> publicList, _api_publictype_tag_ilist tag)
	{
		if (proxyList == null)
		{
			publicList = null;
		}
		else
		{
			publicList = new List<System.Guid>(proxyList.Count);
			foreach (System.Guid item in proxyList)
			{
				publicList.Add(item);
			}
		}
	}

	/// <summary>
	/// Same independent copy for int values. The count and order of proxyList are kept.
	/// </summary>
	internal static void System_Int32_IListToManagedList(IList<int> proxyList, ref IList<int> publicList, _api_publictype_tag_ilist tag)
	{
		if (proxyList == null)
		{
			publicList = null;
		}
		else
		{
			publicList = new List<int>(proxyList.Count);
			foreach (int item in proxyList)
			{
				publicList.Add(item);
			}
		}
	}

	internal static void ElementIdProxy_ProxyIListToManagedList(IList<Autodesk.Revit.Proxy.DB.ElementIdProxy> proxyList, ref IList<Autodesk.Revit.DB.ElementId> publicList, _api_publictype_tag_ilist tag)
	{
		if (proxyList == null)
		{
			publicList = null;
		}
		else
		{
			publicList = new List<Autodesk.Revit.DB.ElementId>(proxyList.Count);
			foreach (Autodesk.Revit.Proxy.DB.ElementIdProxy item in proxyList)
			{
				// Fresh null per item, for the same reason as in the geometry list: a missing
				// creator must not repeat an earlier element.
				Autodesk.Revit.DB.ElementId converted = null;
				ElementIdProxy_ConvertProxyToPublic_IfNecessary(item, ref converted);
				publicList.Add(converted);
			}
		}
	}

	/// <summary>
	/// Each proxy goes through SteelInputMemberInfoProxy_ConvertProxyToPublic_IfNecessary, whose
	/// creator ModuleLoad registers. Each slot therefore gets a new public SteelInputMemberInfo,
	/// and null proxies stay null.
	/// </summary>
	internal static void SteelInputMemberInfoProxy_ProxyIListToManagedList(IList<Autodesk.Revit.Proxy.DB.Steel.SteelInputMemberInfoProxy> proxyList, ref IList<Autodesk.Revit.DB.Steel.SteelInputMemberInfo> publicList, _api_publictype_tag_ilist tag)
	{
		if (proxyList == null)
		{
			publicList = null;
		}
		else
		{
			publicList = new List<Autodesk.Revit.DB.Steel.SteelInputMemberInfo>(proxyList.Count);
			foreach (Autodesk.Revit.Proxy.DB.Steel.SteelInputMemberInfoProxy item in proxyList)
			{
				Autodesk.Revit.DB.Steel.SteelInputMemberInfo converted = null;
				SteelInputMemberInfoProxy_ConvertProxyToPublic_IfNecessary(item, ref converted);
				publicList.Add(converted);
			}
		}
	}

	/// <summary>
	/// Each item gets the same cast rules as GeometryObject_ConvertPublicToProxy_IfNecessary. One
	/// item that is not an APIObject throws and ends the conversion part-way.
	/// </summary>
	internal static void GeometryObject_IListToManagedList(IList<Autodesk.Revit.DB.GeometryObject> publicList, ref IList<Autodesk.Revit.Proxy.DB.GeometryObjectProxy> proxyList, _api_publictype_tag_ilist tag)
	{
		if (publicList == null)
		{
			proxyList = null;
		}
		else
		{
			proxyList = new List<Autodesk.Revit.Proxy.DB.GeometryObjectProxy>(publicList.Count);
			foreach (Autodesk.Revit.DB.GeometryObject item in publicList)
			{
				Autodesk.Revit.Proxy.DB.GeometryObjectProxy converted;
				if (item == null)
				{
					converted = null;
				}
				else
				{
					converted = ((Autodesk.Revit.DB.APIObject)item).getProxy() as Autodesk.Revit.Proxy.DB.GeometryObjectProxy;
				}
				proxyList.Add(converted);
			}
		}
	}

	/// <summary>
	/// Copy into a fresh proxy-side list, so the callee never shares the caller's list instance.
	/// </summary>
	internal static void System_Guid_IListToNativeList(IList<System.Guid> publicList, ref IList<System.Guid> proxyList, _api_publictype_tag_ilist tag)
	{
		if (publicList == null)
		{
			proxyList = null;
		}
		else
		{
			proxyList = new List<System.Guid>(publicList.Count);
			foreach (System.Guid item in publicList)
			{
				proxyList.Add(item);
			}
		}
	}

	/// <summary>
	/// Copy of int values in order. A null list stays null rather than becoming empty.
	/// </summary>
	internal static void System_Int32_IListToNativeList(IList<int> publicList, ref IList<int> proxyList, _api_publictype_tag_ilist tag)
	{
		if (publicList == null)
		{
			proxyList = null;
		}
		else
		{
			proxyList = new List<int>(publicList.Count);
			foreach (int item in publicList)
			{
				proxyList.Add(item);
			}
		}
	}

	/// <summary>
	/// Public ElementIds become proxies through getProxy. The list keeps length and order, and null
	/// entries stay null.
	/// </summary>
	internal static void ElementId_IListToProxyList(IList<Autodesk.Revit.DB.ElementId> publicList, ref IList<Autodesk.Revit.Proxy.DB.ElementIdProxy> proxyList, _api_publictype_tag_ilist tag)
	{
		if (publicList == null)
		{
			proxyList = null;
		}
		else
		{
			proxyList = new List<Autodesk.Revit.Proxy.DB.ElementIdProxy>(publicList.Count);
			foreach (Autodesk.Revit.DB.ElementId item in publicList)
			{
				Autodesk.Revit.Proxy.DB.ElementIdProxy converted;
				if (item == null)
				{
					converted = null;
				}
				else
				{
					converted = item.getProxy();
				}
				proxyList.Add(converted);
			}
		}
	}

	/// <summary>
	/// Reads the m_proxy field directly rather than calling getProxy. Each slot gets whatever proxy
	/// the public object holds at that moment.
	/// </summary>
	internal static void SteelInputMemberInfo_IListToProxyList(IList<Autodesk.Revit.DB.Steel.SteelInputMemberInfo> publicList, ref IList<Autodesk.Revit.Proxy.DB.Steel.SteelInputMemberInfoProxy> proxyList, _api_publictype_tag_ilist tag)
	{
		if (publicList == null)
		{
			proxyList = null;
		}
		else
		{
			proxyList = new List<Autodesk.Revit.Proxy.DB.Steel.SteelInputMemberInfoProxy>(publicList.Count);
			foreach (Autodesk.Revit.DB.Steel.SteelInputMemberInfo item in publicList)
			{
				Autodesk.Revit.Proxy.DB.Steel.SteelInputMemberInfoProxy converted;
				if (item == null)
				{
					converted = null;
				}
				else
				{
					converted = item.m_proxy;
				}
				proxyList.Add(converted);
			}
		}
	}

	/// <summary>
	/// The HashSet is not presized. Adding an item equal to one already present is ignored, so the
	/// result can hold fewer entries than publicSet if two ElementIds yield equal proxies. A null
	/// item is stored once as null.
	/// </summary>
	internal static void ElementId_ISetConversion_ToProxy(ISet<Autodesk.Revit.DB.ElementId> publicSet, ref ISet<Autodesk.Revit.Proxy.DB.ElementIdProxy> proxySet, _api_publictype_tag_iset tag)
	{
		if (publicSet == null)
		{
			proxySet = null;
		}
		else
		{
			proxySet = new HashSet<Autodesk.Revit.Proxy.DB.ElementIdProxy>();
			foreach (Autodesk.Revit.DB.ElementId item in publicSet)
			{
				Autodesk.Revit.Proxy.DB.ElementIdProxy converted;
				if (item == null)
				{
					converted = null;
				}
				else
				{
					converted = item.getProxy();
				}
				proxySet.Add(converted);
			}
		}
	}

	/// <summary>
	/// Keys and values are converted separately with getProxy. Dictionary.Add throws
	/// ArgumentNullException for a null key and ArgumentException for a repeated one. Every public
	/// key must therefore be non-null and yield a distinct proxy. Null values are accepted and stay
	/// null.
	/// </summary>
	internal static void ElementId_IDictionaryConversion_ToProxy(IDictionary<Autodesk.Revit.DB.ElementId, Autodesk.Revit.DB.ElementId> publicDictionary, ref IDictionary<Autodesk.Revit.Proxy.DB.ElementIdProxy, Autodesk.Revit.Proxy.DB.ElementIdProxy> proxyDictionary, _api_publictype_tag_idictionary tag)
	{
		if (publicDictionary == null)
		{
			proxyDictionary = null;
		}
		else
		{
			proxyDictionary = new Dictionary<Autodesk.Revit.Proxy.DB.ElementIdProxy, Autodesk.Revit.Proxy.DB.ElementIdProxy>(publicDictionary.Count);
			foreach (KeyValuePair<Autodesk.Revit.DB.ElementId, Autodesk.Revit.DB.ElementId> pair in publicDictionary)
			{
				Autodesk.Revit.Proxy.DB.ElementIdProxy key;
				Autodesk.Revit.Proxy.DB.ElementIdProxy value;
				Autodesk.Revit.DB.ElementId publicKey = pair.Key;
				if (publicKey == null)
				{
					key = null;
				}
				else
				{
					key = publicKey.getProxy();
				}
				Autodesk.Revit.DB.ElementId publicValue = pair.Value;
				if (publicValue == null)
				{
					value = null;
				}
				else
				{
					value = publicValue.getProxy();
				}
				proxyDictionary.Add(key, value);
			}
		}
	}

	/// <summary>
	/// The new dictionary uses the default Guid comparer, whatever comparer publicDictionary was
	/// built with.
	/// </summary>
	internal static void System_Guid_IDictionaryConversion_ToProxy(IDictionary<System.Guid, System.Guid> publicDictionary, ref IDictionary<System.Guid, System.Guid> proxyDictionary, _api_publictype_tag_idictionary tag)
	{
		if (publicDictionary == null)
		{
			proxyDictionary = null;
		}
		else
		{
			proxyDictionary = new Dictionary<System.Guid, System.Guid>(publicDictionary.Count);
			foreach (KeyValuePair<System.Guid, System.Guid> pair in publicDictionary)
			{
				proxyDictionary.Add(pair.Key, pair.Value);
			}
		}
	}

	/// <summary>
	/// Converts each proxy through ElementIdProxy_ConvertProxyToPublic_IfNecessary into a new
	/// HashSet. Equal results collapse into one entry, so the set can shrink.
	/// </summary>
	internal static void ElementId_ISetConversion_FromProxy(ISet<Autodesk.Revit.Proxy.DB.ElementIdProxy> proxySet, ref ISet<Autodesk.Revit.DB.ElementId> publicSet, _api_publictype_tag_iset tag)
	{
		if (proxySet == null)
		{
			publicSet = null;
		}
		else
		{
			publicSet = new HashSet<Autodesk.Revit.DB.ElementId>();
			foreach (Autodesk.Revit.Proxy.DB.ElementIdProxy item in proxySet)
			{
				Autodesk.Revit.DB.ElementId converted = null;
				ElementIdProxy_ConvertProxyToPublic_IfNecessary(item, ref converted);
				publicSet.Add(converted);
			}
		}
	}

	/// <summary>
	/// Each key and value starts from a fresh null local. A key whose creator is missing becomes
	/// null, and Add then throws ArgumentNullException. Two proxy keys that map to equal public
	/// ElementIds make Add throw ArgumentException.
	/// </summary>
	internal static void ElementId_IDictionaryConversion_FromProxy(IDictionary<Autodesk.Revit.Proxy.DB.ElementIdProxy, Autodesk.Revit.Proxy.DB.ElementIdProxy> proxyDictionary, ref IDictionary<Autodesk.Revit.DB.ElementId, Autodesk.Revit.DB.ElementId> publicDictionary, _api_publictype_tag_idictionary tag)
	{
		if (proxyDictionary == null)
		{
			publicDictionary = null;
		}
		else
		{
			publicDictionary = new Dictionary<Autodesk.Revit.DB.ElementId, Autodesk.Revit.DB.ElementId>(proxyDictionary.Count);
			foreach (KeyValuePair<Autodesk.Revit.Proxy.DB.ElementIdProxy, Autodesk.Revit.Proxy.DB.ElementIdProxy> pair in proxyDictionary)
			{
				Autodesk.Revit.DB.ElementId key = null;
				Autodesk.Revit.DB.ElementId value = null;
				ElementIdProxy_ConvertProxyToPublic_IfNecessary(pair.Key, ref key);
				ElementIdProxy_ConvertProxyToPublic_IfNecessary(pair.Value, ref value);
				publicDictionary.Add(key, value);
			}
		}
	}

	/// <summary>
	/// Pair-by-pair copy of Guid keys and values into a new dictionary sized to the source count.
	/// </summary>
	internal static void System_Guid_IDictionaryConversion_FromProxy(IDictionary<System.Guid, System.Guid> proxyDictionary, ref IDictionary<System.Guid, System.Guid> publicDictionary, _api_publictype_tag_idictionary tag)
	{
		if (proxyDictionary == null)
		{
			publicDictionary = null;
		}
		else
		{
			publicDictionary = new Dictionary<System.Guid, System.Guid>(proxyDictionary.Count);
			foreach (KeyValuePair<System.Guid, System.Guid> pair in proxyDictionary)
			{
				publicDictionary.Add(pair.Key, pair.Value);
			}
		}
	}

	/// <summary>
	/// Converts proxies to public CurveLoops through
	/// CurveLoopProxy_ConvertProxyToPublic_IfNecessary, one fresh null per slot. Length and order
	/// are kept.
	/// </summary>
	internal static void CurveLoopProxy_IListToNativeList(IList<Autodesk.Revit.Proxy.DB.CurveLoopProxy> proxyList, ref IList<Autodesk.Revit.DB.CurveLoop> publicList, _api_publictype_tag_ilist tag)
	{
		if (proxyList == null)
		{
			publicList = null;
		}
		else
		{
			publicList = new List<Autodesk.Revit.DB.CurveLoop>(proxyList.Count);
			foreach (Autodesk.Revit.Proxy.DB.CurveLoopProxy item in proxyList)
			{
				Autodesk.Revit.DB.CurveLoop converted = null;
				CurveLoopProxy_ConvertProxyToPublic_IfNecessary(item, ref converted);
				publicList.Add(converted);
			}
		}
	}

	/// <summary>
	/// Strings are immutable, so sharing each reference in the new list is enough. Null entries are
	/// copied as null.
	/// </summary>
	internal static void String_IListToManagedList(IList<string> proxyList, ref IList<string> publicList, _api_publictype_tag_ilist tag)
	{
		if (proxyList == null)
		{
			publicList = null;
		}
		else
		{
			publicList = new List<string>(proxyList.Count);
			foreach (string item in proxyList)
			{
				publicList.Add(item);
			}
		}
	}

	/// <summary>
	/// Same copy toward the proxy side. A null list gives null, and an empty list gives a new empty
	/// list.
	/// </summary>
	internal static void String_IListToNativeList(IList<string> publicList, ref IList<string> proxyList, _api_publictype_tag_ilist tag)
	{
		if (publicList == null)
		{
			proxyList = null;
		}
		else
		{
			proxyList = new List<string>(publicList.Count);
			foreach (string item in publicList)
			{
				proxyList.Add(item);
			}
		}
	}

	/// <summary>
	/// Pattern shared by every ConvertProxyToPublic helper below. A null proxy gives null.
	/// Otherwise PublicAPIRuntimeMap chooses a creator from the proxy object, and the creator's
	/// result is cast with as to the expected public type. If no creator is found, pPublicObj keeps
	/// the value the caller passed in, which is why callers in this file set it to null first.
	/// </summary>
	internal static void DocumentProxy_ConvertProxyToPublic_IfNecessary(Autodesk.Revit.Proxy.DB.DocumentProxy pProxyObj, ref Autodesk.Revit.DB.Document pPublicObj)
	{
		if (pProxyObj == null)
		{
			pPublicObj = null;
		}
		else
		{
			// The lookup takes the proxy instance itself. ModuleLoad registers creators for nine
			// public types, and Document is not among them.
			PublicAPICreator creator = PublicAPIRuntimeMap.getPublicAPICreator(pProxyObj);
			if (creator != null)
			{
				// Invoke returns object. The as cast yields null when the creator makes something
				// other than a Document.
				pPublicObj = creator.Invoke(pProxyObj) as Autodesk.Revit.DB.Document;
			}
		}
	}

	/// <summary>
	/// Used by the ElementId list, set and dictionary conversions. Their null-first locals make a
	/// missing creator show up as a null element.
	/// </summary>
	internal static void ElementIdProxy_ConvertProxyToPublic_IfNecessary(Autodesk.Revit.Proxy.DB.ElementIdProxy pProxyObj, ref Autodesk.Revit.DB.ElementId pPublicObj)
	{
		if (pProxyObj == null)
		{
			pPublicObj = null;
		}
		else
		{
			PublicAPICreator creator = PublicAPIRuntimeMap.getPublicAPICreator(pProxyObj);
			if (creator != null)
			{
				pPublicObj = creator.Invoke(pProxyObj) as Autodesk.Revit.DB.ElementId;
			}
		}
	}

	/// <summary>
	/// ModuleLoad registers FramingProfileServiceData_FramingProfileServiceDataProxy_Creator, so
	/// this lookup can resolve once the module has loaded.
	/// </summary>
	internal static void FramingProfileServiceDataProxy_ConvertProxyToPublic_IfNecessary(Autodesk.Revit.Proxy.DB.Steel.FramingProfileServiceDataProxy pProxyObj, ref Autodesk.Revit.DB.Steel.FramingProfileServiceData pPublicObj)
	{
		if (pProxyObj == null)
		{
			pPublicObj = null;
		}
		else
		{
			PublicAPICreator creator = PublicAPIRuntimeMap.getPublicAPICreator(pProxyObj);
			if (creator != null)
			{
				pPublicObj = creator.Invoke(pProxyObj) as Autodesk.Revit.DB.Steel.FramingProfileServiceData;
			}
		}
	}

	/// <summary>
	/// Resolves through
	/// ModifyConnectionParametersServiceData_ModifyConnectionParametersServiceDataProxy_Creator,
	/// which ModuleLoad registers.
	/// </summary>
	internal static void ModifyConnectionParametersServiceDataProxy_ConvertProxyToPublic_IfNecessary(Autodesk.Revit.Proxy.DB.Structure.ModifyConnectionParametersServiceDataProxy pProxyObj, ref Autodesk.Revit.DB.Structure.ModifyConnectionParametersServiceData pPublicObj)
	{
		if (pProxyObj == null)
		{
			pPublicObj = null;
		}
		else
		{
			PublicAPICreator creator = PublicAPIRuntimeMap.getPublicAPICreator(pProxyObj);
			if (creator != null)
			{
				pPublicObj = creator.Invoke(pProxyObj) as Autodesk.Revit.DB.Structure.ModifyConnectionParametersServiceData;
			}
		}
	}

	/// <summary>
	/// ModuleLoad registers no creator for ParameterValue, so the result here depends on what
	/// PublicAPIRuntimeMap already holds.
	/// </summary>
	internal static void ParameterValueProxy_ConvertProxyToPublic_IfNecessary(Autodesk.Revit.Proxy.DB.ParameterValueProxy pProxyObj, ref Autodesk.Revit.DB.ParameterValue pPublicObj)
	{
		if (pProxyObj == null)
		{
			pPublicObj = null;
		}
		else
		{
			PublicAPICreator creator = PublicAPIRuntimeMap.getPublicAPICreator(pProxyObj);
			if (creator != null)
			{
				pPublicObj = creator.Invoke(pProxyObj) as Autodesk.Revit.DB.ParameterValue;
			}
		}
	}

	/// <summary>
	/// Single-object step used by CurveLoopProxy_IListToNativeList for each slot.
	/// </summary>
	internal static void CurveLoopProxy_ConvertProxyToPublic_IfNecessary(Autodesk.Revit.Proxy.DB.CurveLoopProxy pProxyObj, ref Autodesk.Revit.DB.CurveLoop pPublicObj)
	{
		if (pProxyObj == null)
		{
			pPublicObj = null;
		}
		else
		{
			PublicAPICreator creator = PublicAPIRuntimeMap.getPublicAPICreator(pProxyObj);
			if (creator != null)
			{
				pPublicObj = creator.Invoke(pProxyObj) as Autodesk.Revit.DB.CurveLoop;
			}
		}
	}

	/// <summary>
	/// Same lookup-then-cast rule for XYZ. ModuleLoad registers no creator for this type.
	/// </summary>
	internal static void XYZProxy_ConvertProxyToPublic_IfNecessary(Autodesk.Revit.Proxy.DB.XYZProxy pProxyObj, ref Autodesk.Revit.DB.XYZ pPublicObj)
	{
		if (pProxyObj == null)
		{
			pPublicObj = null;
		}
		else
		{
			PublicAPICreator creator = PublicAPIRuntimeMap.getPublicAPICreator(pProxyObj);
			if (creator != null)
			{
				pPublicObj = creator.Invoke(pProxyObj) as Autodesk.Revit.DB.XYZ;
			}
		}
	}

	/// <summary>
	/// Same lookup-then-cast rule for Transform. A creator result of another type becomes null.
	/// </summary>
	internal static void TransformProxy_ConvertProxyToPublic_IfNecessary(Autodesk.Revit.Proxy.DB.TransformProxy pProxyObj, ref Autodesk.Revit.DB.Transform pPublicObj)
	{
		if (pProxyObj == null)
		{
			pPublicObj = null;
		}
		else
		{
			PublicAPICreator creator = PublicAPIRuntimeMap.getPublicAPICreator(pProxyObj);
			if (creator != null)
			{
				pPublicObj = creator.Invoke(pProxyObj) as Autodesk.Revit.DB.Transform;
			}
		}
	}

	/// <summary>
	/// Step used by SteelInputMemberInfoProxy_ProxyIListToManagedList. It resolves to
	/// SteelInputMemberInfo_SteelInputMemberInfoProxy_Creator.
	/// </summary>
	internal static void SteelInputMemberInfoProxy_ConvertProxyToPublic_IfNecessary(Autodesk.Revit.Proxy.DB.Steel.SteelInputMemberInfoProxy pProxyObj, ref Autodesk.Revit.DB.Steel.SteelInputMemberInfo pPublicObj)
	{
		if (pProxyObj == null)
		{
			pPublicObj = null;
		}
		else
		{
			PublicAPICreator creator = PublicAPIRuntimeMap.getPublicAPICreator(pProxyObj);
			if (creator != null)
			{
				pPublicObj = creator.Invoke(pProxyObj) as Autodesk.Revit.DB.Steel.SteelInputMemberInfo;
			}
		}
	}

	/// <summary>
	/// Resolves to ModelessUIManager_ModelessUIManagerProxy_Creator once ModuleLoad has run.
	/// </summary>
	internal static void ModelessUIManagerProxy_ConvertProxyToPublic_IfNecessary(Autodesk.Revit.Proxy.UI.ModelessUIManagerProxy pProxyObj, ref Autodesk.Revit.UI.ModelessUIManager pPublicObj)
	{
		if (pProxyObj == null)
		{
			pPublicObj = null;
		}
		else
		{
			PublicAPICreator creator = PublicAPIRuntimeMap.getPublicAPICreator(pProxyObj);
			if (creator != null)
			{
				pPublicObj = creator.Invoke(pProxyObj) as Autodesk.Revit.UI.ModelessUIManager;
			}
		}
	}

	/// <summary>
	/// ModuleLoad registers no creator for StructuralConnectionHandler. A failed lookup leaves
	/// pPublicObj as passed in.
	/// </summary>
	internal static void StructuralConnectionHandlerProxy_ConvertProxyToPublic_IfNecessary(Autodesk.Revit.Proxy.DB.Structure.StructuralConnectionHandlerProxy pProxyObj, ref Autodesk.Revit.DB.Structure.StructuralConnectionHandler pPublicObj)
	{
		if (pProxyObj == null)
		{
			pPublicObj = null;
		}
		else
		{
			PublicAPICreator creator = PublicAPIRuntimeMap.getPublicAPICreator(pProxyObj);
			if (creator != null)
			{
				pPublicObj = creator.Invoke(pProxyObj) as Autodesk.Revit.DB.Structure.StructuralConnectionHandler;
			}
		}
	}

	/// <summary>
	/// Resolves to SteelModelInfo_SteelModelInfoProxy_Creator once ModuleLoad has run.
	/// </summary>
	internal static void SteelModelInfoProxy_ConvertProxyToPublic_IfNecessary(Autodesk.Revit.Proxy.DB.Steel.SteelModelInfoProxy pProxyObj, ref Autodesk.Revit.DB.Steel.SteelModelInfo pPublicObj)
	{
		if (pProxyObj == null)
		{
			pPublicObj = null;
		}
		else
		{
			PublicAPICreator creator = PublicAPIRuntimeMap.getPublicAPICreator(pProxyObj);
			if (creator != null)
			{
				pPublicObj = creator.Invoke(pProxyObj) as Autodesk.Revit.DB.Steel.SteelModelInfo;
			}
		}
	}

	/// <summary>
	/// Resolves to SteelModelManager_SteelModelManagerProxy_Creator once ModuleLoad has run.
	/// </summary>
	internal static void SteelModelManagerProxy_ConvertProxyToPublic_IfNecessary(Autodesk.Revit.Proxy.DB.Steel.SteelModelManagerProxy pProxyObj, ref Autodesk.Revit.DB.Steel.SteelModelManager pPublicObj)
	{
		if (pProxyObj == null)
		{
			pPublicObj = null;
		}
		else
		{
			PublicAPICreator creator = PublicAPIRuntimeMap.getPublicAPICreator(pProxyObj);
			if (creator != null)
			{
				pPublicObj = creator.Invoke(pProxyObj) as Autodesk.Revit.DB.Steel.SteelModelManager;
			}
		}
	}

	/// <summary>
	/// Resolves to SteelProxyElement_SteelProxyElementProxy_Creator, giving a new public
	/// SteelProxyElement around the proxy.
	/// </summary>
	internal static void SteelProxyElementProxy_ConvertProxyToPublic_IfNecessary(Autodesk.Revit.Proxy.DB.Steel.SteelProxyElementProxy pProxyObj, ref Autodesk.Revit.DB.Steel.SteelProxyElement pPublicObj)
	{
		if (pProxyObj == null)
		{
			pPublicObj = null;
		}
		else
		{
			PublicAPICreator creator = PublicAPIRuntimeMap.getPublicAPICreator(pProxyObj);
			if (creator != null)
			{
				pPublicObj = creator.Invoke(pProxyObj) as Autodesk.Revit.DB.Steel.SteelProxyElement;
			}
		}
	}

	/// <summary>
	/// Step used by GeometryObject_ProxyIListToManagedList for each slot. The result is cast to the
	/// GeometryObject base type.
	/// </summary>
	internal static void GeometryObjectProxy_ConvertProxyToPublic_IfNecessary(Autodesk.Revit.Proxy.DB.GeometryObjectProxy pProxyObj, ref Autodesk.Revit.DB.GeometryObject pPublicObj)
	{
		if (pProxyObj == null)
		{
			pPublicObj = null;
		}
		else
		{
			PublicAPICreator creator = PublicAPIRuntimeMap.getPublicAPICreator(pProxyObj);
			if (creator != null)
			{
				pPublicObj = creator.Invoke(pProxyObj) as Autodesk.Revit.DB.GeometryObject;
			}
		}
	}

	/// <summary>
	/// The module's start: registers its public types, their creators and its interface wrapper
	/// creators when the module loads, and hands the unload support a handler that takes the
	/// wrapper creators out again.
	/// </summary>
	[System.Runtime.CompilerServices.ModuleInitializer]
	internal static void ModuleLoad()
	{
		// Type pairings go in first, then creators, then wrapper creators. The unload handler is
		// added last, once everything it removes is in place.
		AsyncWarnings_RegisterPublicType();
		ExtRevitDwgHost_RegisterPublicType();
		FramingProfileServiceData_RegisterPublicType();
		ModelessUIManager_RegisterPublicType();
		ModifyConnectionParametersServiceData_RegisterPublicType();
		SteelConnectionUtil_RegisterPublicType();
		SteelInputMemberInfo_RegisterPublicType();
		SteelModelSaveBackup_RegisterPublicType();
		SteelModelInfo_RegisterPublicType();
		SteelModelManager_RegisterPublicType();
		SteelProxyElement_RegisterPublicType();
		StructuralConnectionBaseUtil_RegisterPublicType();
		StructuralCmdUtil_RegisterPublicType();

		// Nine public types get creators here, each mapped to its matching _Creator method above.
		// Four types that have pairings get none.
		PublicAPIRuntimeMap.registerPublicAPICreator(typeof(Autodesk.Revit.DB.Steel.AsyncWarnings), AsyncWarnings_AsyncWarningsProxy_Creator);
		PublicAPIRuntimeMap.registerPublicAPICreator(typeof(Autodesk.Revit.DB.Steel.FramingProfileServiceData), FramingProfileServiceData_FramingProfileServiceDataProxy_Creator);
		PublicAPIRuntimeMap.registerPublicAPICreator(typeof(Autodesk.Revit.UI.ModelessUIManager), ModelessUIManager_ModelessUIManagerProxy_Creator);
		PublicAPIRuntimeMap.registerPublicAPICreator(typeof(Autodesk.Revit.DB.Structure.ModifyConnectionParametersServiceData), ModifyConnectionParametersServiceData_ModifyConnectionParametersServiceDataProxy_Creator);
		PublicAPIRuntimeMap.registerPublicAPICreator(typeof(Autodesk.Revit.DB.Steel.SteelInputMemberInfo), SteelInputMemberInfo_SteelInputMemberInfoProxy_Creator);
		PublicAPIRuntimeMap.registerPublicAPICreator(typeof(Autodesk.Revit.DB.Steel.SteelModelSaveBackup), SteelModelSaveBackup_SteelModelSaveBackupProxy_Creator);
		PublicAPIRuntimeMap.registerPublicAPICreator(typeof(Autodesk.Revit.DB.Steel.SteelModelInfo), SteelModelInfo_SteelModelInfoProxy_Creator);
		PublicAPIRuntimeMap.registerPublicAPICreator(typeof(Autodesk.Revit.DB.Steel.SteelModelManager), SteelModelManager_SteelModelManagerProxy_Creator);
		PublicAPIRuntimeMap.registerPublicAPICreator(typeof(Autodesk.Revit.DB.Steel.SteelProxyElement), SteelProxyElement_SteelProxyElementProxy_Creator);

		// Each call runs the WrapperCreator factory for one of six callback interfaces. The
		// ConvertProxyToNative helpers pass caller objects to
		// MapOfManagedWrapperCreators.createManagedWrapper under these interface types.
		IFramingProfileServerInterface_DelegateManagedWrapperCreators_Register();
		IModelessUIInterface_DelegateManagedWrapperCreators_Register();
		IModifyConnectionParametersServerInterface_DelegateManagedWrapperCreators_Register();
		ISteelElementInterface_DelegateManagedWrapperCreators_Register();
		ISteelModelCallbackInterface_DelegateManagedWrapperCreators_Register();
		ISteelModelLibraryInterface_DelegateManagedWrapperCreators_Register();

		// ModuleUnload matches the (object, EventArgs) handler shape and is queued to run when the
		// module is torn down.
		CrtImplementationDetails.ModuleUninitializer._ModuleUninitializer.AddHandler(ModuleUnload);
	}

	/// <summary>
	/// Takes the module's interface wrapper creators out of the host's map.
	/// </summary>
	internal static void ModuleUnload(object source, System.EventArgs arguments)
	{
		// Removes the six interface keys whose wrapper creators ModuleLoad installs. The type
		// pairings and public API creators registered at load stay in place.
		MapOfManagedWrapperCreators.remove(typeof(Autodesk.Revit.DB.Steel.IFramingProfileServer));
		MapOfManagedWrapperCreators.remove(typeof(Autodesk.Revit.UI.IModelessUI));
		MapOfManagedWrapperCreators.remove(typeof(Autodesk.Revit.DB.Structure.IModifyConnectionParametersServer));
		MapOfManagedWrapperCreators.remove(typeof(Autodesk.Revit.DB.Steel.ISteelElement));
		MapOfManagedWrapperCreators.remove(typeof(Autodesk.Revit.DB.Steel.ISteelModelCallback));
		MapOfManagedWrapperCreators.remove(typeof(Autodesk.Revit.DB.Steel.ISteelModelLibrary));
	}
}
