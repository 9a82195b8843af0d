using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    // Members of RevitExtensions2 that first-commit callers use under names no piece defines and
    // that no existing member stands for (the names that are an existing member under another
    // name were pointed at it; /work/renames.md lists both).
    internal static partial class RevitExtensions2
    {
        /// <summary>
        /// The characters that part a fabrication size text such as 12"x8" into its two sizes.
        /// </summary>
        private static readonly char[] SizeSeparators = { 'x', 'X', '*' };

        /// <summary>
        /// Finds where a fabrication size text (a part's size or a product list entry name) is
        /// parted into two sizes: the text before the index is the first size, the text after the
        /// separator the second. False, with index -1, when the text names one size only.
        /// </summary>
        public static bool TryGetSizeSeparatorIndex(this string size, out int index)
        {
            index = string.IsNullOrEmpty(size) ? -1 : size.IndexOfAny(SizeSeparators);
            return index >= 0;
        }

        /// <summary>
        /// The built-in category a category id stands for (the id's value; a category of the
        /// project's own gives a value that is no built-in category).
        /// </summary>
        public static BuiltInCategory ToBuiltInCategory(this ElementId categoryId) => (BuiltInCategory)categoryId.ToInt();

        /// <summary>
        /// Narrows the collector to elements of the given class in the given category.
        /// </summary>
        public static FilteredElementCollector OfClassAndCategory(this FilteredElementCollector collector, Type type, BuiltInCategory category) =>
            collector.OfClass(type).OfCategory(category);

        /// <summary>
        /// The elements of the active document with the given ids, for callers that hold ids
        /// without their document.
        /// </summary>
        public static IEnumerable<Element> ToElements(this IEnumerable<ElementId> ids) => ids.ToElements(DocumentProvider.ActiveDocument);

        /// <summary>
        /// Writes the service name into the parameter that holds the service of elements
        /// (<see cref="FabricationServiceNameParameterForElements"/>, the parameter GetServiceName
        /// reads), on every element that has it, in one transaction for each document. Nothing is
        /// written while no such parameter is configured.
        /// </summary>
        public static void SetService(this IEnumerable<Element> elements, string serviceName)
        {
            string parameterName = FabricationServiceNameParameterForElements.Value;
            if (string.IsNullOrEmpty(parameterName))
            {
                return;
            }
            foreach (IGrouping<Document, Element> group in elements.Where(element => element != null).GroupBy(element => element.Document))
            {
                group.Key.Transact(Properties.Resources.GetString("EditServiceTransactionName"), () =>
                {
                    foreach (Element element in group)
                    {
                        element.SetParameterValue(parameterName, serviceName ?? string.Empty, true);
                    }
                });
            }
        }
    }
}
