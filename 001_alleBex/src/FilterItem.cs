/*
 * Extends a content item record with the state one browser entry needs: the library it came from,
 * the family, image and type selection file paths, a loaded image and a favourite flag.
 * DisplayLabel joins the manufacturer with the sortable type text. FavoriteStar picks one of two
 * shared star icons according to the flag.
 */
using alleBex.Core.Revit.FamilyBrowser;
using System.Drawing;
using System.Reflection;

namespace alleBex
{
    internal sealed class FilterItem : ContentItemData
    {
        private string _libraryName;
        private string _familyFile;
        private string _imageFile;
        private string _typeSelectionFile;
        private Image _image;
        private bool _isFavorite;

        /// <summary>
        /// Trim removes only outer whitespace, so the dash stays when a part is empty: an empty
        /// Manufacturer with TypeDiplaySortable "Door 900" gives "- Door 900".
        /// </summary>
        public string DisplayLabel => $"{Manufacturer} - {TypeDiplaySortable}".Trim();
        
        public string LibraryName 
        {
            get => _libraryName;
            set => _libraryName = value; 
        }
        
        /// <summary>The family file's name; favourites and hot keys are remembered by it.</summary>
        public string FileName => System.IO.Path.GetFileName(_familyFile ?? string.Empty);

        /// <summary>
        /// FileName is derived from this value and gives an empty string while it is null.
        /// </summary>
        public string FamilyFile 
        {
            get => _familyFile;
            set => _familyFile = value; 
        }
        
        public string ImageFile 
        {
            get => _imageFile;
            set => _imageFile = value; 
        }
        
        public string TypeSelectionFile 
        {
            get => _typeSelectionFile;
            set => _typeSelectionFile = value; 
        }

        public Image Image
        {
            get => _image;
            set => _image = value; 
        }

        public bool IsFavorite
        {
            get => _isFavorite; 
            set => _isFavorite = value; 
        }

        // Star selected icon
        private static readonly Image StarSelected = 
            Image.FromStream(ReflectionExtensions.OpenEmbeddedResource(Assembly.GetExecutingAssembly(), "Resources.Star_Selected_16px.png"));

        // Star deselected icon
        private static readonly Image StarDeselected =
            Image.FromStream(ReflectionExtensions.OpenEmbeddedResource(Assembly.GetExecutingAssembly(), "Resources.Star_Deselected_16px.png"));

        /// <summary>
        /// Both icons are static, loaded once per type from embedded resources and shared by every
        /// item, so callers must not dispose the returned image.
        /// </summary>
        public Image FavoriteStar =>
            IsFavorite ? StarSelected : StarDeselected;
    }
}
