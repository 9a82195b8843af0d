using Autodesk.Revit.DB;

namespace alleBex.Core.Revit.LocationArea.Forms
{
  /// <summary>
  ///   Represents collection of selection options.
  /// </summary>
  internal enum SelectionScope
  {
    /// <summary>
    /// None is zero and so the value of an unset scope; it selects nothing and is distinct from
    /// EntireProject.
    /// </summary>
    None = 0,

    /// <summary>
    ///   Select all elements in whole project.
    /// </summary>
    EntireProject = 1,

    /// <summary>
    ///   Select the instances of selected <see cref="ViewFamilyType" />'s.
    /// </summary>
    SelectedLocations = 2,

    /// <summary>
    ///   Select the instances of selected <see cref="Level" />'s.
    /// </summary>
    ExistingLocations = 3
  }
}
