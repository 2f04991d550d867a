// Plays the host application's part, through the stand-in in stubs/: it loads the module, turns a
// native object into the module's public object, and calls two add-ins through the wrappers that
// the module makes for them.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Steel;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.DB.Steel;
using Autodesk.Revit.Proxy.UI;
using Autodesk.Revit.UI;

// The host loads the module: its start registers its types and wrapper creators.
System.Runtime.CompilerServices.RuntimeHelpers.RunModuleConstructor(typeof(SteelModelManager).Module.ModuleHandle);

SteelModelManagerProxy nativeManager = new SteelModelManagerProxy();
SteelModelManager manager = (SteelModelManager)PublicAPIRuntimeMap.getPublicAPICreator(nativeManager)(nativeManager);
Console.WriteLine($"SteelModelManager.IsValidObject before Dispose: {manager.IsValidObject}");
manager.Dispose();
Console.WriteLine($"SteelModelManager.IsValidObject after Dispose: {manager.IsValidObject}");

ISteelModelLibraryBase library = (ISteelModelLibraryBase)MapOfManagedWrapperCreators.createManagedWrapper(new BoltLibrary(), typeof(ISteelModelLibrary));
List<Guid> uids = new List<Guid> { Guid.NewGuid(), Guid.NewGuid() };
IList<string> keys = library.GetKeys(SteelElementParamType.ParamBoltGrade, new DocumentProxy(), uids);
Console.WriteLine($"GetKeys: {string.Join(", ", keys)}");
Console.WriteLine($"GetParamDescription(2): {library.GetParamDescription(SteelElementParamType.ParamBoltDiameter, 2)}");
Console.WriteLine($"GetParamDescription(\"{keys[0]}\"): {library.GetParamDescription(SteelElementParamType.ParamBoltGrade, keys[0])}");

ModelessDialog dialog = new ModelessDialog();
IModelessUIBase ui = (IModelessUIBase)MapOfManagedWrapperCreators.createManagedWrapper(dialog, typeof(IModelessUI));
ui.SelectionChanged();
ui.AccessGranted();
Console.WriteLine($"The modeless UI saw: {string.Join(", ", dialog.Seen)}");

/// <summary>
/// An add-in steel model library that answers from its arguments.
/// </summary>
class BoltLibrary : ISteelModelLibrary
{
  public IList<string> GetKeys(SteelElementParamType paramType, Document doc, IList<Guid> arr)
  {
    return arr.Select((uid, i) => $"{paramType} #{i} of {uid.ToString().Substring(0, 8)}").ToList();
  }

  public IList<int> GetIntKeys(SteelElementParamType paramType, Document doc, IList<Guid> arr)
  {
    return Enumerable.Range(0, arr.Count).ToList();
  }

  public string GetParamDescription(SteelElementParamType paramType, int key)
  {
    return $"{paramType} number {key}";
  }

  public string GetParamDescription(SteelElementParamType paramType, string key)
  {
    return $"{paramType} named '{key}'";
  }
}

/// <summary>
/// An add-in modeless dialog that notes each notification it gets.
/// </summary>
class ModelessDialog : IModelessUI
{
  public List<string> Seen { get; } = new List<string>();

  public void SelectionChanged()
  {
    Seen.Add("SelectionChanged");
  }

  public void AccessGranted()
  {
    Seen.Add("AccessGranted");
  }
}
