// Stand-in for the host application: the global registries that the host keeps for its API
// modules. Only what the module, its add-ins and the example call is here.
using System;
using System.Collections.Generic;

/// <summary>
/// Base of every interface that the host can call on a managed object.
/// </summary>
public interface ProxyInterfaceBase
{
}

/// <summary>
/// Makes the host-side wrapper for an add-in object of one interface type.
/// </summary>
public interface InterfaceManagedWrapperCreator
{
  ProxyInterfaceBase createManagedWrapper(object interfaceObject);
}

/// <summary>
/// The wrapper creators that API modules register, by the public interface type they wrap.
/// </summary>
public static class MapOfManagedWrapperCreators
{
  private static readonly Dictionary<Type, InterfaceManagedWrapperCreator> s_creators = new Dictionary<Type, InterfaceManagedWrapperCreator>();

  public static void add(Type interfaceType, InterfaceManagedWrapperCreator creator)
  {
    s_creators[interfaceType] = creator;
  }

  public static void remove(Type interfaceType)
  {
    s_creators.Remove(interfaceType);
  }

  /// <summary>
  /// Null where no creator is registered for the interface type.
  /// </summary>
  public static ProxyInterfaceBase createManagedWrapper(object interfaceObject, Type interfaceType)
  {
    InterfaceManagedWrapperCreator creator;
    if (!s_creators.TryGetValue(interfaceType, out creator))
      return null;
    return creator.createManagedWrapper(interfaceObject);
  }
}

/// <summary>
/// Builds the public object around a native object.
/// </summary>
public delegate object PublicAPICreator(object proxy);

/// <summary>
/// Which public type stands for each native type.
/// </summary>
public static class PublicAPITypeMap
{
  internal static readonly Dictionary<Type, Type> s_publicTypeOfProxyType = new Dictionary<Type, Type>();

  public static void registerPublicTypeMap(Type publicType, Type proxyType)
  {
    s_publicTypeOfProxyType[proxyType] = publicType;
  }
}

/// <summary>
/// The creators of the public types. The host registers those of its own core types here.
/// </summary>
public static class PublicAPIRuntimeMap
{
  private static readonly Dictionary<Type, PublicAPICreator> s_creators = new Dictionary<Type, PublicAPICreator>();

  static PublicAPIRuntimeMap()
  {
    registerHostType(typeof(Autodesk.Revit.DB.ElementId), typeof(Autodesk.Revit.Proxy.DB.ElementIdProxy), p => new Autodesk.Revit.DB.ElementId((Autodesk.Revit.Proxy.DB.ElementIdProxy)p));
    registerHostType(typeof(Autodesk.Revit.DB.Document), typeof(Autodesk.Revit.Proxy.DB.DocumentProxy), p => new Autodesk.Revit.DB.Document((Autodesk.Revit.Proxy.DB.DocumentProxy)p));
    registerHostType(typeof(Autodesk.Revit.DB.XYZ), typeof(Autodesk.Revit.Proxy.DB.XYZProxy), p => new Autodesk.Revit.DB.XYZ((Autodesk.Revit.Proxy.DB.XYZProxy)p));
    registerHostType(typeof(Autodesk.Revit.DB.Transform), typeof(Autodesk.Revit.Proxy.DB.TransformProxy), p => new Autodesk.Revit.DB.Transform((Autodesk.Revit.Proxy.DB.TransformProxy)p));
    registerHostType(typeof(Autodesk.Revit.DB.CurveLoop), typeof(Autodesk.Revit.Proxy.DB.CurveLoopProxy), p => new Autodesk.Revit.DB.CurveLoop((Autodesk.Revit.Proxy.DB.CurveLoopProxy)p));
    registerHostType(typeof(Autodesk.Revit.DB.ParameterValue), typeof(Autodesk.Revit.Proxy.DB.ParameterValueProxy), p => new Autodesk.Revit.DB.ParameterValue((Autodesk.Revit.Proxy.DB.ParameterValueProxy)p));
    registerHostType(typeof(Autodesk.Revit.DB.GeometryObject), typeof(Autodesk.Revit.Proxy.DB.GeometryObjectProxy), p => new Autodesk.Revit.DB.GeometryObject((Autodesk.Revit.Proxy.DB.GeometryObjectProxy)p));
    registerHostType(typeof(Autodesk.Revit.DB.FailureMessage), typeof(Autodesk.Revit.Proxy.DB.FailureMessageProxy), p => new Autodesk.Revit.DB.FailureMessage((Autodesk.Revit.Proxy.DB.FailureMessageProxy)p));
  }

  private static void registerHostType(Type publicType, Type proxyType, PublicAPICreator creator)
  {
    PublicAPITypeMap.registerPublicTypeMap(publicType, proxyType);
    registerPublicAPICreator(publicType, creator);
  }

  public static void registerPublicAPICreator(Type publicType, PublicAPICreator creator)
  {
    s_creators[publicType] = creator;
  }

  /// <summary>
  /// The creator of the public type mapped to the native object's runtime type; null where either
  /// is missing.
  /// </summary>
  public static PublicAPICreator getPublicAPICreator(object proxy)
  {
    Type publicType;
    PublicAPICreator creator;
    if (!PublicAPITypeMap.s_publicTypeOfProxyType.TryGetValue(proxy.GetType(), out publicType))
      return null;
    s_creators.TryGetValue(publicType, out creator);
    return creator;
  }
}
