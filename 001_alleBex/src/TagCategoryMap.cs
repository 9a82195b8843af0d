/*
 * Builds a two-way map between Revit element categories and their tag categories from the
 * categories of ColorizerSettingsKey.ActiveDocument, the first time Instance is read. Pairs come
 * from matching category names, then from a fixed list. Afterwards the map is only read, through
 * the two lookups and ElementCategories.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.DB.Plumbing;
using Autodesk.Revit.DB.Structure;

namespace alleBex
{
    internal sealed class TagCategoryMap
    {
        private static TagCategoryMap instance = null;

        private TagCategoryMap()
        {

        }

        public static TagCategoryMap Instance
        {
            get
            {
                // The document is read only on this first access, so later reads reuse the same
                // map even if the active document changes.
                if (instance == null)
                {
                    instance = new TagCategoryMap();
                    instance.Initialize(ColorizerSettingsKey.ActiveDocument);
                }

                return instance;
            }
        }

        /// <summary>
        /// Both dictionaries are filled only through Add, which keeps them mirrored.
        /// </summary>
        private readonly Dictionary<BuiltInCategory, BuiltInCategory> tagCategoriesByElementCategory = new Dictionary<BuiltInCategory, BuiltInCategory>();
        private readonly Dictionary<BuiltInCategory, BuiltInCategory> elementCategoriesByTagCategory = new Dictionary<BuiltInCategory, BuiltInCategory>();

        private Dictionary<BuiltInCategory, BuiltInCategory> TagCategoriesByElementCategory => tagCategoriesByElementCategory;

        private Dictionary<BuiltInCategory, BuiltInCategory> ElementCategoriesByTagCategory => elementCategoriesByTagCategory;

        private void Initialize(Document document)
        {
            var elementCategories = new List<(string, BuiltInCategory)>();
            var tagCategoriesByName = new Dictionary<string, BuiltInCategory>();
            foreach (var category in document.Settings.Categories.Cast<Category>())
            {
                var builtInCategory = RevitExtensions2.GetBuiltInCategory(category);
                var categoryType = category.CategoryType;
                // The allowed category types are rebuilt on each pass. Only categories of those
                // types that are not tag categories become element candidates.
                var allowedCategoryTypes = new CategoryType[ResourceData.ReadInt32(65264)];
                allowedCategoryTypes[ResourceData.ReadInt32(65268)] = (CategoryType) ResourceData.ReadInt32(65272);
                allowedCategoryTypes[ResourceData.ReadInt32(65276)] = (CategoryType) ResourceData.ReadInt32(65280);
                // Tag categories are gathered by name whatever their type, and a duplicate name
                // keeps the last one seen.
                if (allowedCategoryTypes.Contains(categoryType) && !category.IsTagCategory)
                    elementCategories.Add((builtInCategory.ToString(), builtInCategory));
                else if (category.IsTagCategory) tagCategoriesByName[builtInCategory.ToString()] = builtInCategory;
            }

            // Each candidate first tries its name plus a suffix. If that fails and the name ends
            // with a given ending, part of the name is cut off and the suffix is added again
            // before retrying.
            foreach (var element1 in elementCategories)
                if (tagCategoriesByName.TryGetValue(element1.Item1 + StringResource.ReadString(297938), out var tagCategory1) ||
                    (element1.Item1.EndsWith(StringResource.ReadString(65895)) &&
                     tagCategoriesByName.TryGetValue(element1.Item1.Substring(ResourceData.ReadInt32(65284), element1.Item1.Length - ResourceData.ReadInt32(65288)) + StringResource.ReadString(297938), out tagCategory1)))
                    Add(element1.Item2, tagCategory1);
            // These fixed pairs are added after name matching, so they replace any name-derived
            // pair with the same element or tag key.
            Add((BuiltInCategory) ResourceData.ReadInt32(65292), (BuiltInCategory) ResourceData.ReadInt32(65296));
            Add((BuiltInCategory) ResourceData.ReadInt32(65300), (BuiltInCategory) ResourceData.ReadInt32(65304));
            Add((BuiltInCategory) ResourceData.ReadInt32(65308), (BuiltInCategory) ResourceData.ReadInt32(65312));
            Add((BuiltInCategory) ResourceData.ReadInt32(65316), (BuiltInCategory) ResourceData.ReadInt32(65320));
            Add((BuiltInCategory) ResourceData.ReadInt32(65324), (BuiltInCategory) ResourceData.ReadInt32(65328));
        }

        /// <summary>
        /// Takes an element category and returns, through the out parameter, the tag category
        /// paired with it.
        /// </summary>
        public bool TryGetElementCategory(BuiltInCategory element, out BuiltInCategory tag)
        {
            return TagCategoriesByElementCategory.TryGetValue(element, out tag);
        }

        /// <summary>
        /// Takes a tag category and returns the element category paired with it.
        /// </summary>
        public bool TryGetTagCategory(BuiltInCategory tag, out BuiltInCategory element)
        {
            return ElementCategoriesByTagCategory.TryGetValue(tag, out element);
        }

        /// <summary>
        /// Gives a fresh copy on each read, so callers can change it without touching the map.
        /// </summary>
        public HashSet<BuiltInCategory> ElementCategories => new HashSet<BuiltInCategory>(TagCategoriesByElementCategory.Keys);

        /// <summary>
        /// A repeated key overwrites the old entry. If two element categories share one tag, the
        /// reverse lookup returns only the last one added.
        /// </summary>
        private void Add(BuiltInCategory element, BuiltInCategory tag)
        {
            TagCategoriesByElementCategory[element] = tag;
            ElementCategoriesByTagCategory[tag] = element;
        }
    }
}
