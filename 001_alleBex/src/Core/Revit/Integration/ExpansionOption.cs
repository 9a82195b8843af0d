#region Namespaces
using System;
using System.Windows.Markup;
#endregion

namespace alleBex.Core.Revit.Integration
{
  /// <summary>
  ///   Allows for flexibility in specifying how data is to be expanded.
  /// </summary>
  [Serializable]
  [Flags]
  public enum ExpansionOption
  {
    /// <summary>
    ///   Data is not to be expanded.
    /// </summary>
    NoExpansion = 0,

    /// <summary>
    ///   Resulting data set will include container.
    /// </summary>
    ExpandAndIncludeContainer = 1,

    /// <summary>
    ///   Resulting data set will exclude container.
    /// </summary>
    ExpandAndExcludeContainer = 2,

    /// <summary>
    ///   Exclude container without expansion.
    /// </summary>
    ExcludeContainer = 4,

    /// <summary>
    ///   Don't filter out containers based on some criteria -- e.g., annotations in the project browser that
    ///   don't have any views on them can be filtered out if this enumeration value is not given.
    /// </summary>
    IgnoreFilter = 8,

    /// <summary>
    ///   Expands Revit assemblies.
    /// </summary>
    ExpandAssemblies = 16,

    /// <summary>
    ///   Expands Revit groups.
    /// </summary>
    ExpandGroups = 32,

    /// <summary>
    ///   Recursively expands nested Revit elements.
    /// </summary>
    ExpandNested = 64,

    /// <summary>
    ///   Expands the elements hosted by (the children of) an element.
    /// </summary>
    ExpandChildElements = 128,

    /// <summary>
    ///   Expands the super components of nested family instances.
    /// </summary>
    ExpandSuperComponents = 256,

    /// <summary>
    ///   Parameters are handled one by one.
    /// </summary>
    IndividualParameters = 512,

    /// <summary>
    ///   Parameters are handled in sorted order.
    /// </summary>
    SortedParameters = 1024,

    /// <summary>
    ///   Values are looked up by group.
    /// </summary>
    GroupedLookup = 2048,

    /// <summary>
    ///   Parameter sets are pushed to the elements.
    /// </summary>
    PushParameterSets = 4096
  }
}
