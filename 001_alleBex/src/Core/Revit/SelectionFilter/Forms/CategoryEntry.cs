using Autodesk.Revit.DB;

using alleBex.Core.Revit.UI;

namespace alleBex.Core.Revit.SelectionFilter.Forms
{
    /// <summary>
    /// One category in the designer's category list: its node id is the category's id, and
    /// Checked tells whether the filter covers it.
    /// </summary>
    internal sealed class CategoryEntry : TreeListNodeBase
    {
        public string Name { get; set; }

        public bool Checked { get; set; }

        public Category Category { get; set; }
    }
}
