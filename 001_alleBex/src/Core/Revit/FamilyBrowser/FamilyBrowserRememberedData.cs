/*
 * Holds the family browser's remembered per-user state as an XML-serializable object: favorites,
 * hotkey bindings, the recent-items list, filter texts and view selections. Get returns the
 * instance stored in the global user settings. AddRecentItem keeps the recent list ordered and
 * bounded by NumberOfRecentItems.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

#endregion

namespace alleBex.Core.Revit.FamilyBrowser;

[Serializable]
[EditorBrowsable( EditorBrowsableState.Never )]
public class FamilyBrowserRememberedData
{
    public string[] FavoriteItems { get; set; } = [];

    public HotKeyBinding[] HotKeyBindings { get; set; } = [];

    public string[] RecentItems { get; set; } = [];

    /// <summary>
    /// The default capacity is read from the resource data rather than written as a literal.
    /// </summary>
    public int NumberOfRecentItems { get; set; } = ResourceData.ReadInt32( 14424 );

    public string LibraryFilter { get; set; } = "";

    public string CategoryFilter { get; set; } = "";

    public string SubCategoryFilter { get; set; } = "";

    public string ManufacturerFilter { get; set; } = "";

    public string Custom1 { get; set; } = string.Empty;

    public string Custom2 { get; set; } = string.Empty;

    public string Custom3 { get; set; } = string.Empty;

    public string Custom4 { get; set; } = string.Empty;

    public string Custom5 { get; set; } = string.Empty;

    /// <summary>
    /// XmlSerializer puts any XML elements with no matching property here, so they are kept on load
    /// and written back on save.
    /// </summary>
    [XmlAnyElement]
    public XmlElement[]? UnmappedElements { get; set; }

    public bool IsGridViewSelected { get; set; }

    public int SelectedGroupIndex { get; set; }

    public int SelectedFilterIndex { get; set; }


    /// <summary>
    /// Moves the item's name to the position read from resources, trimming one entry when the list
    /// is already at capacity.
    /// </summary>
    /// <summary>
    /// The family browser's remembered data of the session's user settings.
    /// </summary>
    internal static FamilyBrowserRememberedData Get() => GlobalUserSettingsDataBase.Get().FamilyBrowser;

    /// <summary>
    /// Works on a list copy of RecentItems. A family that is already present is removed first, so
    /// it moves rather than appearing twice. Otherwise one entry is trimmed only when the count
    /// exactly equals the capacity; a longer list is not trimmed. The family name is then inserted
    /// at a position read from resources.
    /// </summary>
    internal void AddRecentItem( FamilyItem item )
    {
        var recent = RecentItems.ToList();

        if ( RecentItems.Contains( item.Family ) )
        {
            _ = recent.Remove( item.Family );
        }
        else if ( recent.Count == NumberOfRecentItems )
        {
            recent.RemoveAt( NumberOfRecentItems - ResourceData.ReadInt32( 14416 ) );
        }

        recent.Insert( ResourceData.ReadInt32( 14420 ), item.Family );

        // The property is replaced with a new array; the old array is not changed in place.
        RecentItems = recent.ToArray();
    }
}
