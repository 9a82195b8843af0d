/*
 * Extension methods that query a Revit document through filtered element collectors and return
 * elements, element types, names or name-to-id maps. Most results are lazy LINQ queries, so the
 * collector runs again each time the caller enumerates them. Some category and type-group
 * selectors are read as integers from ResourceData and cast to Revit enums.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using alleBex.Core.Utilities;

namespace alleBex
{
    internal static partial class RevitExtensions2
    {
        /// <summary>
        /// Fetches an element of a specific type using strict linq
        /// </summary>
        public static TElement FindByName<TElement>(this Document doc,
            string name, Func<TElement, bool> predicate = null, bool exactMatch = false)
            where TElement : Element
        {
            // A type is matched on its family name. Any other element is matched on its Name, or
            // on GetFullName when Name is empty. A non-exact match uses case-sensitive Contains.
            // The first element passing both filters is returned, or null if none does.
            return (from x in new FilteredElementCollector(doc).OfClass(typeof(TElement)).Cast<TElement>()
                    let xName = x is ElementType eleType
                        ? eleType.FamilyName
                        : !string.IsNullOrEmpty(x.Name) ? x.Name : x.GetFullName()
                    where predicate == null || predicate(x)
                    where exactMatch ? xName == name : xName.Contains(name)
                    select x).FirstOrDefault();
        }

        public static IEnumerable<ElementType> GetElementTypesByGroup(this Document document, ElementTypeGroup group)
        {
            // The document's default type for the group sets the runtime class. All element types
            // of that class are then returned, so types from other groups that share the class are
            // included.
            Element defaultType = document.GetElement(document.GetDefaultElementTypeId(group));

            return new FilteredElementCollector(document)
                .WhereElementIsElementType()
                .OfClass(defaultType.GetType())
                .Cast<ElementType>();
        }

        public static IEnumerable<ElementType> GetAllElementTypes(this Document document)
        {
            var collector = new FilteredElementCollector(document).WhereElementIsElementType();

            // Only types whose category maps to a built-in category other than INVALID are kept.
            return collector
                .Cast<ElementType>()
                .Where(x => x.Category.GetBuiltInCategory() != BuiltInCategory.INVALID);
        }

        public static IEnumerable<string> GetFillPatternNames(this Document document)
        {
            var fillPatternElements = new FilteredElementCollector(document).OfClass(typeof(FillPatternElement))
                .Cast<FillPatternElement>();

            // Only drafting patterns that are not solid fill are kept, and they are sorted with
            // the default string comparer.
            var fillPatternNames = fillPatternElements
                .Where(x => x.GetFillPattern().Target == FillPatternTarget.Drafting)
                .Where(x => !x.GetFillPattern().IsSolidFill)
                .Select(x => x.GetFillPattern().Name)
                .OrderBy(x => x);

            return fillPatternNames;
        }

        public static Dictionary<string, ElementId> GetMaterialIds(this Document document)
            => document.MapNamesToIds<Material>();

        public static Dictionary<string, ElementId> GetLoadClassificationIds(this Document document)
            => document.MapNamesToIds<ElectricalLoadClassification>();

        public static Dictionary<string, ElementId> GetImageTypeIds(this Document document)
            => document.MapNamesToIds<ImageType>();

        private static Dictionary<string, ElementId> MapNamesToIds<T>(
            this Document document) where T : Element
        {
            // Elements are grouped by name and the first one collected wins, so duplicate names
            // cannot make ToDictionary throw. The keys are case-sensitive.
            return new FilteredElementCollector(document)
                .OfClass(typeof(T))
                .GroupBy(x => x.Name)
                .Select(g => g.First())
                .ToDictionary(x => x.Name, x => x.Id);
        }

        public static Dictionary<string, ElementId> GetGraphicsStyleIds(this Document document,
            BuiltInCategory builtInCategory,
            GraphicsStyleType graphicsStyleType)
        {
            var parentCategory = document.Settings.Categories.get_Item(builtInCategory);

            // The parent category is combined with its subcategories. Categories with no graphics
            // style of the requested type are dropped before the map is built.
            var dataTuples = EnumerableExtensions.PrependItem(parentCategory.SubCategories.Cast<Category>(), parentCategory)
                .Select(x => (x.Name, GraphicsStyle: x.GetGraphicsStyle(graphicsStyleType)));

            return dataTuples
                .Where(x => x.GraphicsStyle != default)
                .ToDictionary(x => x.Name, x => x.GraphicsStyle.Id);
        }

        public static IEnumerable<SpotDimensionType>
            GetSpotDimensionTypes(this Document document, DimensionStyleType dimensionStyleType)
            => new FilteredElementCollector(document)
                .OfClass(typeof(SpotDimensionType))
                .Cast<SpotDimensionType>()
                .Where(x => x.StyleType == dimensionStyleType);

        public static IEnumerable<DimensionType> GetDimensionTypes(this Document document)
        {
            // The group comes from resource data, and every collected type must be castable to
            // DimensionType.
            var dimTypes = document
                .GetElementTypesByGroup((ElementTypeGroup)ResourceData.ReadInt32(66076))
                .Cast<DimensionType>();

            // Only linear dimension types are returned.
            var filteredTypes = dimTypes.Where(x => x.StyleType == DimensionStyleType.Linear);

            return filteredTypes;
        }

        public static IEnumerable<Element> GetCategoryElements(this Document document)
        {
            var collector = new FilteredElementCollector(document)
                .OfCategory((BuiltInCategory)ResourceData.ReadInt32(66080));

            var result = collector
                .Where(x => x.LookupParameter("Keynote") != null);

            return result;
        }

        public static IEnumerable<ViewSheet> GetViewSheets(this Document document)
        {
            return new FilteredElementCollector(document).OfClass(typeof(ViewSheet)).Cast<ViewSheet>();
        }

        public static string[] GetFamilyNames(this Document doc) =>
            doc.MapFamilyToTypeNames().Keys.OrderBy(x => x).ToArray();

        public static Dictionary<string, string[]> MapFamilyToTypeNames(this Document doc)
        {
            var families = new FilteredElementCollector(doc)
                .OfClass(typeof(FamilySymbol))
                .OfCategory((BuiltInCategory)ResourceData.ReadInt32(66084))
                .Cast<FamilySymbol>();

            // Symbols are grouped by family name ignoring case, and each key takes the spelling of
            // the first symbol seen. For example, families "Door" and "door" merge under "Door" if
            // that symbol comes first. The resulting dictionary still looks up keys
            // case-sensitively.
            return families.GroupBy(x => x.FamilyName, StringComparer.OrdinalIgnoreCase)
                .ToDictionary(g => g.Key, g => g.Select(s => s.Name).ToArray());
        }
    }
}
