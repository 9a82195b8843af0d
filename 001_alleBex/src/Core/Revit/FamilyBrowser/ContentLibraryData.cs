/*
 * Defines the data shapes for a content library: a container that holds an array of content item
 * records. Each record is a flat set of string fields covering family, type, category,
 * manufacturer, model, custom values, hardware details, hotkey, path and image file. The container
 * starts with an empty array rather than null.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.ComponentModel;

namespace alleBex.Core.Revit.FamilyBrowser
{
    /// <summary>
    /// Contains the content items.
    /// </summary>
    [Serializable, EditorBrowsable(EditorBrowsableState.Never)]
    public class ContentLibraryData
    {
        /// <summary>
        /// The available content items.
        /// </summary>
        public ContentItemData[] ContentItems { get; set; } = Array.Empty<ContentItemData>();
    }

    /// <summary>
    /// Content definition data.
    /// </summary>
    [Serializable, EditorBrowsable(EditorBrowsableState.Never)]
    public class ContentItemData
    {
        /// <summary>
        /// Every string property starts as an empty string rather than null, so readers can use the
        /// values without null checks unless a caller assigns null.
        /// </summary>
        public string Family { get; set; } = "";
        public string Type { get; set; } = "";
        public string TypeDisplay { get; set; } = "";
        public string TypeDiplaySortable { get; set; } = "";
        public string CategoryId { get; set; } = "";
        public string SubCategoryId { get; set; } = "";
        public string SubCategoryIdSortable { get; set; } = "";
        public string Manufacturer { get; set; } = "";
        public string Custom1 { get; set; } = "";
        public string Custom2 { get; set; } = "";
        public string Custom3 { get; set; } = "";
        public string Custom4 { get; set; } = "";
        public string Custom5 { get; set; } = "";
        public string Model { get; set; } = "";
        /// <summary>
        /// Because this property is named Path, derived classes such as FilterItem must write
        /// System.IO.Path in full to reach the file-path helpers.
        /// </summary>
        public string Path { get; set; } = "";
        public string HardwareType { get; set; } = "";
        public string HardwareSize { get; set; } = "";
        public string HardwareFinish { get; set; } = "";
        public string Hotkey { get; set; } = "";
        public string CustomImageFile { get; set; } = "";
    }
}
