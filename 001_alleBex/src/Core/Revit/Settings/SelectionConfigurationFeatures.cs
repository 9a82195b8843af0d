#region Namespaces
using System;
using System.ComponentModel;
using System.Windows.Markup;
#endregion

namespace alleBex.Core.Revit.Settings
{
  /// <summary>
  ///   Represents switchable features of selection configuration both for UI and task 
  ///   processing.
  /// </summary>
  [Serializable]
  [EditorBrowsable(EditorBrowsableState.Never)]
  public enum SelectionConfigurationFeatures
  {
    /// <summary>
    /// Explicit values fix each feature's number; append new features after Swap so that existing
    /// numbers keep naming the same feature.
    /// </summary>
    Alignment = 0,

    AssignLevel = 1,

    HangerPlacement = 2,

    LocationAreas = 3,

    QuickTools = 4,

    QuickDimension = 5,

    InsertConnectOffset = 6,

    Packages = 7,

    PlaceCouplings = 8,

    Sleeves = 9,

    Spooling = 10,

    Swap = 11
  }
}
