using Autodesk.Revit.DB;

using alleBex.Core.Revit.UI;

namespace alleBex.Core.Revit.SelectionFilter.Forms
{
    /// <summary>
    /// One category in the designer's category list: its node id numbers the list, Category is the
    /// built-in category it stands for, and Checked tells whether the filter covers it.
    /// </summary>
    internal sealed class CategoryEntry : TreeListNodeBase
    {
        public CategoryEntry()
        {
        }

        public CategoryEntry(Category category)
        {
            Name = category.Name;
            Category = (BuiltInCategory)category.Id.Value;
        }

        public string Name { get; set; }

        public bool Checked { get; set; }

        public BuiltInCategory Category { get; set; }
    }
}
