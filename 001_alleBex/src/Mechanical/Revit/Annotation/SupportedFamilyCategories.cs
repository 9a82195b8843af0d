#region Namespaces
using System;
using System.ComponentModel;
using System.Windows.Markup;
#endregion

namespace alleBex.Mechanical.Revit.Annotation
{
  /// <summary>
  ///   Represents collection of supported Revit element categories.
  /// </summary>
  [Serializable]
  [EditorBrowsable(EditorBrowsableState.Never)]
  public enum SupportedFamilyCategories
  {
    /// <summary>
    ///   Unsupported category.
    /// </summary>
    Other = -1,

    /// <summary>
    ///   Duct accessory category.
    /// </summary>
    DuctAccessories = 0,

    /// <summary>
    ///   Pipe accessory category.
    /// </summary>
    PipeAccessories = 1,

    /// <summary>
    ///   Mechanical fabrication ductwork category.
    /// </summary>
    MEPFabricationDuctwork = 2,

    /// <summary>
    ///   Mechanical fabrication pipework category.
    /// </summary>
    MEPFabricationPipework = 3,

    /// <summary>
    ///   Mechanical fabrication hangers category.
    /// </summary>
    MEPFabricationHangers = 4,

    /// <summary>
    ///   Duct category.
    /// </summary>
    Duct = 5,

    /// <summary>
    ///   Pipe category.
    /// </summary>
    PipeSegment = 6,

    /// <summary>
    ///   Cable tray category.
    /// </summary>
    CableTray = 7,

    /// <summary>
    ///   Conduit category.
    /// </summary>
    Conduit = 8,

    /// <summary>
    ///   Duct insulation category.
    /// </summary>
    DuctInsulation = 9,

    /// <summary>
    ///   No category chosen.
    /// </summary>
    None = -2
  }
}
