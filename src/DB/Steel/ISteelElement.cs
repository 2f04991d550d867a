using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.Proxy.DB.Steel;
using Autodesk.Revit.Proxy.DB;

namespace Autodesk.Revit.DB.Steel
{
  /// <summary>
  /// The external server should inherit this interface to expose its steel element.
  /// </summary>
  public partial interface ISteelElement
  {
    /// <summary>
    /// Returns true if the external server is still connected, false otherwise.
    /// </summary>
    /// <remarks>
    /// Returns true if the external server is still connected, false otherwise.
    /// This method should be invoked often and is intended to help detect bad connections and is not a complete validity check for the communication channel.
    /// </remarks>
    bool IsValid();

    /// <summary>
    /// Creates visible (and optionally snappable) representations of the element's grain at different levels of detail.
    /// </summary>
    /// <param name="fineGrep">The graphics geometric elements created by external server at most detailed level.</param>
    /// <param name="mediumGrep">The graphics geometric elements created by external server at medium detailed level.</param>
    /// <param name="coarseGrep">The graphics geometric elements created by external server at coarse detailed level.</param>
    /// <returns>Returns true on success, false on failure.</returns>
    /// <remarks>This function is called to update steel element graphics when steel element is drawn the first time, or hard changed. It's also called to generate graphics for requested level of detail, e.g. when the element is deselected.</remarks>
    bool GetGraphics(out IList<GeometryObject> fineGrep, out IList<GeometryObject> mediumGrep, out IList<GeometryObject> coarseGrep);

    /// <summary>
    /// Alters the element in-place by applying the specified transformation.
    /// </summary>
    /// <param name="id">The id of element to be transformed.</param>
    /// <param name="transform">The transformation that is being applied to element.</param>
    /// <returns>Returns true on success, false on failure.</returns>
    /// <remarks>
    /// <para>Transformation can be homogenous or affine. The host code makes sure the element accepts the transformation.</para>
    /// </remarks>
    bool TransformBy(ElementId id, Transform transform);

    /// <summary>
    /// Updates geometric information in steel element with geometric information provided as an argument.
    /// </summary>
    /// <param name="id">The id of element to be updated.</param>
    /// <remarks>
    /// <para>The external server notifies the host code that steel element has changed by calling respectful hard/soft change methods.</para>
    /// </remarks>
    void UpdateFrom(ElementId id);

    /// <summary>
    /// Updates steel element with custom connection type from the connection defined in library or application database.
    /// </summary>
    /// <param name="id">The id of element to be updated.</param>
    /// <returns>Returns true on success, false on error.</returns>
    /// <remarks>
    /// <para>Connection id arguments is invalid if connection command cannot be executed from library.</para>
    /// </remarks>
    bool UpdateCustomConnection(ElementId id);

    /// <summary>
    /// Returns collection of guids of the owner's modifiers.
    /// </summary>
    /// <param name="createdByConn">If this argument equals true, modifiers created by external server's custom connections are returned.</param>
    /// <returns>
    /// Returns collection of modifiers.
    /// </returns>
    IList<Guid> GetModifiers([MarshalAs(UnmanagedType.U1)] bool createdByConn);

    /// <summary>
    /// Checks if the steel element is modifier created by another steel external server.
    /// </summary>
    /// <returns>
    /// Returns true if the steel element is modifier created by another steel external server, false otherwise.
    /// </returns>
    bool IsModifierCreatedByConn();

    /// <summary>
    /// Returns collection of guids of the steel elements that were input for connection used to create this element.
    /// </summary>
    /// <returns>
    /// Returns collection of guids.
    /// </returns>
    /// <remarks>
    /// <para>Method returns collection of guids of the steel elements that were input for connection used to create this element, if this steel modifier element was created by custom connection implemented in external server. Method returns empty collection otherwise.</para>
    /// </remarks>
    IList<Guid> GetConnectionInputIds();

    /// <summary>
    /// Returns true if the steel element contains subelements that are not modifiers.
    /// </summary>
    /// <returns>
    /// Returns true if the steel element contains subelements that are not modifiers, false otherwise.
    /// </returns>
    /// <remarks>
    /// <para>Call of this method only make sense if it is called on the external server which manages effective steel element on document manager side and only if its response to GetModifiers method indicate that effective element has modifiers.</para>
    /// </remarks>
    bool HasNonModifierSubelements();

    /// <summary>
    /// Creates list of guids of subelements and their keys.
    /// </summary>
    /// <param name="subelementsIds">List of subelements ids.</param>
    /// <param name="subelementsKeys">List of subelements keys. Unique keys for the subelements in given element.</param>
    /// <param name="directParentIds">List of direct parents ids. This list contains direct parent id for every successive subelement.</param>
    /// <remarks>
    /// <para>Call of this method only make sense if it is called on the external server which manages effective steel element on document manager side and only if its response to GetModifiers method indicate that effective element has modifiers.</para>
    /// </remarks>
    void GetSubelementsIds(out IList<Guid> subelementsIds, out IList<int> subelementsKeys, out IList<Guid> directParentIds);

    /// <summary>
    /// Returns an id of driving element if available.
    /// </summary>
    /// <returns>Returns an id of driving element.</returns>
    /// <remarks>Available only on effective steel element.</remarks>
    ElementId GetDriverId();

    /// <summary>
    /// Returns a steel element parameter value.
    /// </summary>
    /// <param name="paramId">The id that identifies the parameter.</param>
    /// <returns>Returns parameter value.</returns>
    ParameterValue GetParameterValue(ElementId paramId);

    /// <summary>
    /// Sets a steel element parameter value.
    /// </summary>
    /// <param name="paramId">The id that identifies the parameter.</param>
    /// <param name="value">The value to be set.</param>
    /// <returns>Returns true on success, false on failure.</returns>
    bool SetParameterValue(ElementId paramId, ParameterValue value);

    /// <summary>
    /// Checks if the parameter can be changed.
    /// </summary>
    /// <param name="paramId">The id that identifies the parameter.</param>
    /// <returns>Returns true if the parameter can be changed, false otherwise. Parameters are not iterable on modifiers and on non-effective steel element.</returns>
    bool IsParameterModifiable(ElementId paramId);

    /// <summary>
    /// Gets outline curve loop of the element.
    /// </summary>
    /// <returns>Returns planar curve loop bounding the element. Returns NULL is the method is not implemented or operation failed.</returns>
    CurveLoop GetCurveLoop();

    /// <summary>
    /// Gets normal of the outline curve loop of the element.
    /// </summary>
    /// <param name="normal">The normal of the planar curve loop bounding the element.</param>
    bool GetNormal(out XYZ normal);
  }
}
