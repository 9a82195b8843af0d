using System.Drawing;

namespace alleBex.Core.Revit.FamilyBrowser
{
    /// <summary>
    /// One family type of a content library as the family browser shows it: the library's item
    /// data (copied by property name from <see cref="ContentItemData"/>) plus where the item was
    /// found, its files, its preview image and whether the user marked it as a favourite.
    /// </summary>
    internal sealed class FamilyItem
    {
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

        public string Path { get; set; } = "";

        public string HardwareType { get; set; } = "";

        public string HardwareSize { get; set; } = "";

        public string HardwareFinish { get; set; } = "";

        public string Hotkey { get; set; } = "";

        public string CustomImageFile { get; set; } = "";

        /// <summary>The name of the content library the item was read from.</summary>
        public string LibraryName { get; set; } = "";

        /// <summary>The full path of the item's family file.</summary>
        public string FilePath { get; set; } = "";

        /// <summary>The full path of the item's type catalog, beside the family file.</summary>
        public string TypeCatalogPath { get; set; } = "";

        /// <summary>The family file's name; favourites and hotkeys are remembered by it.</summary>
        public string FileName => System.IO.Path.GetFileName(FilePath ?? "");

        /// <summary>The full path of the preview image.</summary>
        public string ImagePath { get; set; } = "";

        public Image Image { get; set; }

        public bool IsFavorite { get; set; }

        /// <summary>The favourite mark shown in the tile view; none for other items.</summary>
        public Image FavoriteImage => IsFavorite ? Properties.Resources.Favorite_16x16 : null;
    }
}
