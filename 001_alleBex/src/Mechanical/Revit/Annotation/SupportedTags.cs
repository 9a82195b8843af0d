#region Namespaces
using System;
using System.ComponentModel;
using System.Windows.Markup;
#endregion

namespace alleBex.Mechanical.Revit.Annotation
{
  /// <summary>
  ///   Represents collection of available tags.
  /// </summary>
  [Serializable]
  [EditorBrowsable(EditorBrowsableState.Never)]
  public enum SupportedTags
  {
    /// <summary>
    ///   Represents "Fitting Number" tag.
    /// </summary>
    NumberTag = 0,

    /// <summary>
    ///   Represents "Fitting Size" tag.
    /// </summary>
    SizeTag = 1,

    /// <summary>
    ///   Represents "Endpoint Elevation" tag.
    /// </summary>
    ElevationTag = 2,

    /// <summary>
    ///   Represents "System Offset" tag.
    /// </summary>
    OffsetTag = 3,

    /// <summary>
    ///   Represents "Deviation Length" tag.
    /// </summary>
    LengthTag = 4,

    /// <summary>
    ///   Represents "Fitting Alias" tag.
    /// </summary>
    AliasTag = 5,

    /// <summary>
    ///   Represents multi-tag placement bundle.
    /// </summary>
    MultiTag = 6,

    /// <summary>
    ///   Represents "user-defined" tag.
    /// </summary>
    UserDefined = 7
  }
}
