// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class Category
    {
        /// <summary>
        /// Revit's Category has no public constructor; there, categories come from the document's
        /// settings.
        /// </summary>
        public Category()
        {
        }

        public Category(BuiltInCategory builtInCategory, string name)
        {
            BuiltInCategory = builtInCategory;
            Id = new ElementId(builtInCategory);
            Name = name;
        }

        public string Name { get; set; }

        public ElementId Id { get; set; } = ElementId.InvalidElementId;

        public BuiltInCategory BuiltInCategory { get; set; } = BuiltInCategory.INVALID;

        public Category Parent { get; set; }

        public CategoryType CategoryType { get; set; } = CategoryType.Model;

        public bool AllowsBoundParameters { get; set; } = true;

        /// <summary>Whether the category is shown to users (in Visibility/Graphics and the filters); internal categories are not.</summary>
        public bool IsVisibleInUI { get; set; } = true;

        /// <summary>Tag categories are the built-in ones whose names end in "Tags".</summary>
        public bool IsTagCategory => BuiltInCategory != BuiltInCategory.INVALID && BuiltInCategory.ToString().EndsWith("Tags", StringComparison.Ordinal);

        public CategoryNameMap SubCategories { get; } = new CategoryNameMap();

        internal Dictionary<GraphicsStyleType, GraphicsStyle> GraphicsStyles { get; } = new Dictionary<GraphicsStyleType, GraphicsStyle>();

        public GraphicsStyle GetGraphicsStyle(GraphicsStyleType graphicsStyleType) =>
            GraphicsStyles.TryGetValue(graphicsStyleType, out GraphicsStyle style) ? style : null;

        public static Category GetCategory(Document document, BuiltInCategory categoryId) => document.Settings.Categories.get_Item(categoryId);

        public static Category GetCategory(Document document, ElementId categoryId) => document.Settings.Categories.Cast<Category>().FirstOrDefault(c => c.Id == categoryId)
            ?? (categoryId.Value < 0 && Enum.IsDefined(typeof(BuiltInCategory), (int)categoryId.Value) ? GetCategory(document, (BuiltInCategory)categoryId.Value) : null);
    }

    public class CategoryNameMap : IEnumerable
    {
        private readonly List<Category> items = new List<Category>();

        public int Size => items.Count;

        public bool IsEmpty => items.Count == 0;

        public bool Contains(string name) => items.Any(c => c.Name == name);

        public Category get_Item(string name) => items.FirstOrDefault(c => c.Name == name);

        public bool Insert(string name, Category item)
        {
            if (Contains(name))
            {
                return false;
            }

            item.Name = name;
            items.Add(item);
            return true;
        }

        public IEnumerator GetEnumerator() => items.ToList().GetEnumerator();
    }

    public enum CategoryType
    {
        Model = 1,
        Annotation = 2,
        Internal = 3,
    }

    /// <summary>The categories of a document: one for each built-in category, named after its enum member.</summary>
    public class Categories : IEnumerable
    {
        private readonly Dictionary<ElementId, Category> items = new Dictionary<ElementId, Category>();

        internal Categories(Document document)
        {
            Document = document;
            foreach (BuiltInCategory builtInCategory in Enum.GetValues(typeof(BuiltInCategory)))
            {
                get_Item(builtInCategory);
            }
        }

        internal Document Document { get; }

        public int Size => items.Count;

        public bool IsEmpty => items.Count == 0;

        public Category get_Item(BuiltInCategory categoryId)
        {
            if (categoryId == BuiltInCategory.INVALID)
            {
                return null;
            }

            var id = new ElementId(categoryId);
            if (!items.TryGetValue(id, out Category category))
            {
                string name = categoryId.ToString();
                // Each name is the enum member's name without its OST_ prefix, so
                // OST_StructuralColumns gives StructuralColumns, whereas Revit gives display names
                // such as Structural Columns.
                category = new Category(categoryId, name.StartsWith("OST_", StringComparison.Ordinal) ? name.Substring(4) : name);
                items[id] = category;
            }

            return category;
        }

        public Category get_Item(string name) => items.Values.FirstOrDefault(c => c.Name == name);

        public bool Contains(string name) => items.Values.Any(c => c.Name == name);

        public IEnumerator GetEnumerator() => items.Values.ToList().GetEnumerator();
    }
}
