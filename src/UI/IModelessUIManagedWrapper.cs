/*
 * Lets the native side notify an add-in's IModelessUI. SelectionChanged and AccessGranted are
 * forwarded to the instance stored at construction, which getManagedIModelessUI also returns; a
 * null instance makes both calls throw NullReferenceException.
 */
using Autodesk.Revit;
using Autodesk.Revit.DB;
using Autodesk.Revit.Proxy.UI;

namespace Autodesk.Revit.UI
{
  internal class IModelessUIManagedWrapper : IModelessUIBase
  {
    protected Autodesk.Revit.UI.IModelessUI m_managedInstance;

    internal IModelessUIManagedWrapper( Autodesk.Revit.UI.IModelessUI managedInstance )
    {
      m_managedInstance = managedInstance;
    }

    public virtual void SelectionChanged()
    {
      m_managedInstance.SelectionChanged();
    }

    public virtual void AccessGranted()
    {
      m_managedInstance.AccessGranted();
    }

    internal Autodesk.Revit.UI.IModelessUI getManagedIModelessUI()
    {
      return m_managedInstance;
    }
  }
}
