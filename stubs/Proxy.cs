// Stand-in for the host application: its native objects, as the module sees them.
// Only what the module, its add-ins and the example call is here.
using System;

namespace Autodesk.Revit.Proxy.DB
{
  /// <summary>
  /// A native object with a life: valid until it is disposed.
  /// </summary>
  public class NativeObjectProxy : IDisposable
  {
    private bool m_disposed;

    public bool IsValidObject
    {
      get { return !m_disposed; }
    }

    public void Dispose()
    {
      m_disposed = true;
    }
  }

  public class DocumentProxy { }
  public class TransformProxy { }
  public class GeometryObjectProxy { }
  public class CurveLoopProxy { }
  public class ParameterValueProxy { }
  public class FailureMessageProxy { }
  public class ElementProxy { }

  /// <summary>
  /// A native element id; two are equal when their values are.
  /// </summary>
  public class ElementIdProxy
  {
    public ElementIdProxy(long value)
    {
      Value = value;
    }

    public long Value { get; }

    public override bool Equals(object obj)
    {
      ElementIdProxy other = obj as ElementIdProxy;
      return other != null && other.Value == Value;
    }

    public override int GetHashCode()
    {
      return Value.GetHashCode();
    }
  }

  public class XYZProxy
  {
    public XYZProxy(double x, double y, double z)
    {
      X = x;
      Y = y;
      Z = z;
    }

    public double X { get; }
    public double Y { get; }
    public double Z { get; }
  }
}

namespace Autodesk.Revit.Proxy.DB.Steel
{
  public class SteelProxyElementProxy : Autodesk.Revit.Proxy.DB.ElementProxy { }
  public class ExtRevitDwgHostProxy { }
  public class SteelConnectionUtilProxy { }
  public class StructuralConnectionBaseUtilProxy { }
  public class StructuralCmdUtilProxy { }

  public class AsyncWarningsProxy : Autodesk.Revit.Proxy.DB.NativeObjectProxy { }
  public class FramingProfileServiceDataProxy : Autodesk.Revit.Proxy.DB.NativeObjectProxy { }
  public class SteelModelInfoProxy : Autodesk.Revit.Proxy.DB.NativeObjectProxy { }
  public class SteelModelManagerProxy : Autodesk.Revit.Proxy.DB.NativeObjectProxy { }
  public class SteelModelSaveBackupProxy : Autodesk.Revit.Proxy.DB.NativeObjectProxy { }

  /// <summary>
  /// The native record of a connection input: an element id and a guid.
  /// </summary>
  public class SteelInputMemberInfoProxy : Autodesk.Revit.Proxy.DB.NativeObjectProxy
  {
    public SteelInputMemberInfoProxy(Autodesk.Revit.Proxy.DB.ElementIdProxy elemId, Guid guid)
    {
      ElemId = elemId;
      Guid = guid;
    }

    public SteelInputMemberInfoProxy(SteelInputMemberInfoProxy other) : this(other.ElemId, other.Guid)
    {
    }

    public Autodesk.Revit.Proxy.DB.ElementIdProxy ElemId { get; }
    public Guid Guid { get; }
  }

  /// <summary>
  /// The native steel object type; it converts to and from the public enum.
  /// </summary>
  public struct GeomObjectTypeProxy
  {
    private int m_value;

    public static implicit operator GeomObjectTypeProxy(Autodesk.Revit.DB.Steel.GeomObjectType value)
    {
      return new GeomObjectTypeProxy { m_value = (int)value };
    }

    public static implicit operator Autodesk.Revit.DB.Steel.GeomObjectType(GeomObjectTypeProxy value)
    {
      return (Autodesk.Revit.DB.Steel.GeomObjectType)value.m_value;
    }
  }

  /// <summary>
  /// The native steel parameter type; it converts to and from the public enum.
  /// </summary>
  public struct SteelElementParamTypeProxy
  {
    private int m_value;

    public static implicit operator SteelElementParamTypeProxy(Autodesk.Revit.DB.Steel.SteelElementParamType value)
    {
      return new SteelElementParamTypeProxy { m_value = (int)value };
    }

    public static implicit operator Autodesk.Revit.DB.Steel.SteelElementParamType(SteelElementParamTypeProxy value)
    {
      return (Autodesk.Revit.DB.Steel.SteelElementParamType)value.m_value;
    }
  }
}

namespace Autodesk.Revit.Proxy.DB.Structure
{
  public class StructuralConnectionHandlerProxy { }
  public class ModifyConnectionParametersServiceDataProxy : Autodesk.Revit.Proxy.DB.NativeObjectProxy { }
}

namespace Autodesk.Revit.Proxy.UI
{
  public class ModelessUIManagerProxy : Autodesk.Revit.Proxy.DB.NativeObjectProxy { }
}
