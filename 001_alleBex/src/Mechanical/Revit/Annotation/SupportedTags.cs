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
    UserDefined = 7,

    /// <summary>
    ///   Represents the ceiling tag.
    /// </summary>
    CeilingTag = 8,

    /// <summary>
    ///   Represents the duct tag.
    /// </summary>
    DuctTag = 9,

    /// <summary>
    ///   Represents the duct insulation tag.
    /// </summary>
    DuctInsulationTag = 10,

    /// <summary>
    ///   Represents the tag of ducts with inline devices.
    /// </summary>
    DuctWithInlineDeviceTag = 11,

    /// <summary>
    ///   Represents the duct lining tag.
    /// </summary>
    DuctLiningTag = 12,

    /// <summary>
    ///   Represents the elbow tag.
    /// </summary>
    ElbowTag = 13,

    /// <summary>
    ///   Represents the tags of the annotation panel.
    /// </summary>
    TagPanel = 14,

    /// <summary>
    ///   Represents every tag kind: the first settings that fit an element apply.
    /// </summary>
    All = 15,

    /// <summary>
    ///   Represents the ADA tag.
    /// </summary>
    Agf_ADA = 16,

    /// <summary>
    ///   Represents the call-out tag.
    /// </summary>
    agf_CallOut = 17,

    /// <summary>
    ///   Represents the coordination tag.
    /// </summary>
    agf_coordination = 18,

    /// <summary>
    ///   Represents the data fields tag.
    /// </summary>
    agf_Datafields = 19,

    /// <summary>
    ///   Represents the leaders tag.
    /// </summary>
    agf_Leaders = 20,

    /// <summary>
    ///   Represents the MCS tag.
    /// </summary>
    agf_Mcs = 21,

    /// <summary>
    ///   Represents the notes text tag.
    /// </summary>
    agf_NotesTxt = 22,

    /// <summary>
    ///   Represents the quantity tag.
    /// </summary>
    agf_Quantity = 23
  }
}
