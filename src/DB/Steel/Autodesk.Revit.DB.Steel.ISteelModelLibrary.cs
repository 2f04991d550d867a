using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.DB.Steel
{/// <summary>
 /// Interface of Steel model library.
 /// </summary>
	public interface ISteelModelLibrary
	{
		/// <summary>
		/// Get all strings of a parameter for steel element(s).
		/// </summary>
		/// <param name="paramType">Parameter type</param>
		/// <param name="doc">Review document</param>
		/// <param name="arr">All steel element(s) uids</param>
		/// <returns>A collection of key(s) of a parameter for steel element(s)</returns>
		IList<string> GetKeys(SteelElementParamType paramType, Document doc, IList<System.Guid> arr);
		/// <summary>
		/// Get all int value keys of a parameter for steel element.
		/// </summary>
		/// <param name="paramType">Parameter type</param>
		/// <param name="doc">Review document</param>
		/// <param name="arr">All steel element(s) uids</param>
		/// <returns>A collection of int value key(s) of a parameter for steel element(s)</returns>
		IList<int> GetIntKeys(SteelElementParamType paramType, Document doc, IList<System.Guid> arr);
		/// <summary>
		/// Get a string value of a parameter for steel element(s).
		/// </summary>
		/// <param name="paramType">Parameter type</param>
		/// <param name="key">Int type value</param>
		/// <returns>A string value of a parameter for steel element(s) by int key</returns>
		string GetParamDescription(SteelElementParamType paramType, int key);
		/// <summary>
		///  Get a string value of a parameter for steel element(s).
		/// </summary>
		/// <param name="paramType">Parameter type</param>
		/// <param name="key">String type value</param>
		/// <returns>A string value of a parameter for steel element(s) by string key</returns>
		string GetParamDescription(SteelElementParamType paramType, string key);
	}
}
