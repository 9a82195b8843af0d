/*
 * Builds a content-library listing from a folder tree of .rfa family files. Generate walks the
 * tree from Folder and turns each file into a ContentItemData. GetLabels derives each item's
 * category and subcategory from the folders between the root and the file. Problems are reported
 * through ErrorMessage rather than exceptions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace alleBex.Core.Revit.FamilyBrowser.Forms
{
    internal sealed class FamilyBrowserExcelFileGenerator
	{
        internal string Folder { get; }
        private SubcategoryNamingMode SubcategoryNamingMode { get; }
        private string Separator { get; }
        public ContentLibraryData ContentLibrary { get; private set; } 
        /// <summary>
        /// Set when a path check fails; it stays set even if ContentLibrary is assigned afterwards.
        /// </summary>
        public string ErrorMessage { get; private set; } 

        public FamilyBrowserExcelFileGenerator(string folder, SubcategoryNamingMode subcategoryNamingMode, string separator)
        {
            Folder = folder;
            SubcategoryNamingMode = subcategoryNamingMode;
            Separator = separator;
        }

        public void Generate()
        {
            if (TextTools.IsSimplePath(Folder))
            {
                ErrorMessage = TextTools.DataDirectory + "Constructed location for Content Library data is not specified or empty (empty folder root folder)." + (Environment.NewLine + Folder);
                return;
            }
            var directory = new DirectoryInfo(Folder);
            var contentLibrary = new ContentLibraryData();
            // ToArray drives the lazy walk to its end, so any ErrorMessage from GetContentItems is
            // already set once ContentLibrary is assigned; a failed check stops the walk early but
            // keeps the items found before it.
            contentLibrary.ContentItems = GetContentItems(directory, directory, SubcategoryNamingMode).ToArray();
            ContentLibrary = contentLibrary;
        }

        /// <summary>
        /// Walks depth-first: files in dir come first, then each subfolder recursively, always
        /// measured against the fixed root parent.
        /// </summary>
        private IEnumerable<ContentItemData> GetContentItems(DirectoryInfo parent, DirectoryInfo dir, SubcategoryNamingMode mode)
        {
            var parentPath = parent.FullName;
            var directoryPath = dir.FullName;
            if (TextTools.IsSimplePath(directoryPath))
            {
                ErrorMessage = directoryPath + "The folder " + TextTools.DataDirectory;
                yield break;
            }
            var files = dir.GetFiles("*.rfa");
            for (int i = 0; i < files.Length; ++i)
            {
                var fileInfo = files[i];
                var labels = GetLabels(parent, fileInfo, mode);
                var filePath = fileInfo.FullName;
                if (TextTools.IsSimplePath(filePath))
                {
                    ErrorMessage = filePath + "The folder " + TextTools.DataDirectory;
                    yield break;
                }
                var item = new ContentItemData();

                item.Family = Path.GetFileNameWithoutExtension(fileInfo.Name);
                item.CategoryId = labels.Category;
                item.SubCategoryId = labels.Subcategory;
                item.Manufacturer = "";
                item.Model = "";
                // Gives the folder relative to the root without surrounding separators; a file
                // directly in the root gets an empty path.
                item.Path = directoryPath.EqualsIgnoreCase(parentPath) ? "" : directoryPath.Substring(parentPath.Length).Trim(Path.DirectorySeparatorChar);
                item.CustomImageFile = "";
                yield return item;
            }
            var directories = dir.GetDirectories();
            for (int i = 0; i < directories.Length; ++i)
            {
                var item = directories[i];
                foreach (var data in GetContentItems(parent, item, mode))
                {
                    yield return data;
                }
            }
        }

        private (string Category, string Subcategory) GetLabels(DirectoryInfo parent, FileInfo fileInfo, SubcategoryNamingMode mode)
        {

            var path = fileInfo.FullName; 
            var bits = SplitPath(path);
            // This is the position of the root folder's last part; e.g. C:\Lib splits to
            // ["C:","Lib"], giving 1.
            int index = SplitPath(parent.FullName).Length - 1;
            // A file directly in the root, like C:\Lib\A.rfa, has no category folder.
            if (index + 1 == bits.Length - 1)
            {
                return ("", "");
            }
            var category = bits[index + 1];
            var subcategory = bits[bits.Length - 2];
            // True when the file sits directly in its category folder, like C:\Lib\Doors\A.rfa.
            bool subcategoryIsEmpty = bits.Length - 3 ==  index;
            if (mode == SubcategoryNamingMode.Folder)
            {
                return (category, subcategoryIsEmpty ? "" : subcategory);
            }
            // Otherwise joins every folder below the category; e.g. C:\Lib\Doors\Wood\Oak\A.rfa
            // gives Wood and Oak joined by Separator, while Folder mode returns only Oak.
            return (category, subcategoryIsEmpty ? "" : bits.Take(bits.Length - 1).Skip(index + 2).JoinWith(Separator));
        }
        internal static string[] SplitPath(string path)
        {
            var p = path;
            // Dropping empty entries keeps doubled or trailing separators from shifting the part
            // counts GetLabels compares.
            var options = StringSplitOptions.RemoveEmptyEntries;
            var directorySeparators = new char[1];
            directorySeparators[0] = System.IO.Path.DirectorySeparatorChar;
            return p.Split(directorySeparators, options);
        }
        
    }
}
