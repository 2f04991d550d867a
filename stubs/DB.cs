// Stand-in for the host application: its public core types, each built on its native object.
// Only what the module, its add-ins and the example call is here.
using Autodesk.Revit.Proxy.DB;

namespace Autodesk.Revit.DB
{
  /// <summary>
  /// A public object of the host, built on its native object.
  /// </summary>
  public class APIObject
  {
    private readonly object m_proxy;

    internal APIObject(object proxy)
    {
      m_proxy = proxy;
    }

    internal object getProxy()
    {
      return m_proxy;
    }
  }

  public class APIObject<TProxy> : APIObject
  {
    internal APIObject(TProxy proxy) : base(proxy)
    {
    }

    internal new TProxy getProxy()
    {
      return (TProxy)base.getProxy();
    }
  }

  public class GeometryObject : APIObject<GeometryObjectProxy>
  {
    internal GeometryObject(GeometryObjectProxy proxy) : base(proxy) { }
  }

  public class Element : APIObject<ElementProxy>
  {
    internal Element(ElementProxy proxy) : base(proxy) { }
  }

  public class Document : APIObject<DocumentProxy>
  {
    internal Document(DocumentProxy proxy) : base(proxy) { }
  }

  public class Transform : APIObject<TransformProxy>
  {
    internal Transform(TransformProxy proxy) : base(proxy) { }
  }

  public class CurveLoop : APIObject<CurveLoopProxy>
  {
    internal CurveLoop(CurveLoopProxy proxy) : base(proxy) { }
  }

  public class ParameterValue : APIObject<ParameterValueProxy>
  {
    internal ParameterValue(ParameterValueProxy proxy) : base(proxy) { }
  }

  public class FailureMessage : APIObject<FailureMessageProxy>
  {
    internal FailureMessage(FailureMessageProxy proxy) : base(proxy) { }
  }

  /// <summary>
  /// Two ids are equal when their native ids are.
  /// </summary>
  public class ElementId : APIObject<ElementIdProxy>
  {
    public ElementId(long value) : base(new ElementIdProxy(value)) { }

    internal ElementId(ElementIdProxy proxy) : base(proxy) { }

    public long Value
    {
      get { return getProxy().Value; }
    }

    public override bool Equals(object obj)
    {
      ElementId other = obj as ElementId;
      return other != null && getProxy().Equals(other.getProxy());
    }

    public override int GetHashCode()
    {
      return getProxy().GetHashCode();
    }
  }

  public class XYZ : APIObject<XYZProxy>
  {
    public XYZ(double x, double y, double z) : base(new XYZProxy(x, y, z)) { }

    internal XYZ(XYZProxy proxy) : base(proxy) { }

    public double X { get { return getProxy().X; } }
    public double Y { get { return getProxy().Y; } }
    public double Z { get { return getProxy().Z; } }
  }
}

namespace Autodesk.Revit.DB.ExternalService
{
  public interface IExternalServer
  {
  }

  /// <summary>
  /// The host-side wrapper common to every add-in external server.
  /// </summary>
  public class IExternalServerManagedWrapper : ProxyInterfaceBase
  {
    protected IExternalServer m_managedInstance;

    internal IExternalServerManagedWrapper(IExternalServer managedInstance)
    {
      m_managedInstance = managedInstance;
    }
  }
}

namespace Autodesk.Revit.DB.Structure
{
  public class StructuralConnectionHandler
  {
  }
}

// Namespaces of the host that the module's files name in using lines.
namespace Autodesk.Revit.DB.Visual { }
namespace Autodesk.Revit.ApplicationServices { }
namespace Autodesk.Revit.DB.Analysis { }
namespace Autodesk.Revit.Exceptions { }
namespace Autodesk.Revit.DB.ExtensibleStorage { }
namespace Autodesk.Revit.DB.Events { }
