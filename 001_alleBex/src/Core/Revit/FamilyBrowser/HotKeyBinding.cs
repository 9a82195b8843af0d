using System;
using System.ComponentModel;

namespace alleBex.Core.Revit.FamilyBrowser;

/// <summary>
/// A Revit Macro HotKey binding
/// </summary>
[Serializable]
[EditorBrowsable( EditorBrowsableState.Never )]
public class HotKeyBinding
{
    /// <summary>
    /// Nullable; a binding may exist without a key.
    /// </summary>
    public string? UniqueKey { get; set; }

    /// <summary>
    /// Marked non-null for the compiler but starts null until it is assigned.
    /// </summary>
    public string HotKey { get; set; } = null!;
}
