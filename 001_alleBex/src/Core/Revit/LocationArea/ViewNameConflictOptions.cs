#region Namespaces
using System;
using System.ComponentModel;
using System.Windows.Markup;
#endregion

namespace alleBex.Core.Revit.LocationArea
{
  /// <summary>
  ///   Represents <see cref="ViewNameConflictsDialog" /> resolution options.
  /// </summary>
  [Serializable]
  [EditorBrowsable(EditorBrowsableState.Never)]
  public enum ViewNameConflictOptions
  {
    /// <summary>
    ///   The conflict will be resolved on instance-by-instance basis.
    /// </summary>
    PromptAtEachOccurrence = 0,

    /// <summary>
    ///   Existing views with conflicting names will be overridden.
    /// </summary>
    OverrideExisting = 1,

    /// <summary>
    ///   New views with conflicting with already existing names, will be added suffix before creation.
    /// </summary>
    AddSuffixToNew = 2,

    /// <summary>
    ///   Existing views with conflicting names will be renamed with suffix.
    /// </summary>
    RenameExistingWithSuffix = 3,

    /// <summary>
    ///   New views with conflicting with already existing names, will not be created.
    /// </summary>
    DoNotCreateNew = 4,

    // The names the name conflict dialog, its option list and the location breakdown manager use
    // for the options above.

    /// <summary>
    ///   No choice made (yet): the conflict is resolved on instance-by-instance basis.
    /// </summary>
    None = PromptAtEachOccurrence,

    /// <summary>
    ///   The option list's entry besides Cancel, Overwrite, AppendSuffix and AutoRename (the
    ///   list's keys must differ): the choice is made at each conflict.
    /// </summary>
    AppendPrefix = PromptAtEachOccurrence,

    Overwrite = OverrideExisting,

    Increment = AddSuffixToNew,

    AppendSuffix = AddSuffixToNew,

    Rename = RenameExistingWithSuffix,

    AutoRename = RenameExistingWithSuffix,

    Cancel = DoNotCreateNew
  }
}
