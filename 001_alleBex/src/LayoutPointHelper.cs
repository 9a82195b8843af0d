using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using alleBex.Core.Revit.Points;

namespace alleBex
{
    /// <summary>
    /// The layout points of a model: finding, placing and numbering the instances of the layout
    /// point family, and reading and writing the values they carry (number, description, layer,
    /// status and export date).
    /// </summary>
    internal static class LayoutPointHelper
    {
        /// <summary>
        /// Where layout points are looked for.
        /// </summary>
        internal enum SearchScope
        {
            /// <summary>Every layout point of the document.</summary>
            WholeDocument = 0,

            /// <summary>The layout points visible in the active view.</summary>
            ByFamilySymbol = 1,

            /// <summary>The layout points among the selected elements.</summary>
            ByElementIds = 2
        }

        /// <summary>
        /// The status values a layout point carries in its status parameter: placed when it is
        /// added, modified when it is changed after an export, exported once it was written to a
        /// point file, and unknown when the parameter holds nothing.
        /// </summary>
        internal static class LookupNames
        {
            internal static string PointStatusName => PointsResources.PointStatusNames_Exported;

            internal static string PointDescriptionName => PointsResources.PointStatusNames_Placed;

            internal static string PointDateName => PointsResources.PointStatusNames_Modified;

            internal static string PointLayerName => PointsResources.PointStatusNames_Unknown;
        }

        /// <summary>
        /// The name of the family that layout points are instances of; the point status updater
        /// watches the instances of this family. Read by name from the add-in's resources.
        /// </summary>
        internal static string LayoutPointFamilyName => global::alleBex.Properties.Resources.GetString(nameof(LayoutPointFamilyName));

        // The parameter names below are the ones PointManagerData reads the point's values from.
        private static string NumberParameterName => StringResource.ReadString(89129);

        private static string DescriptionParameterName => StringResource.ReadString(89160);

        private static string StatusParameterName => StringResource.ReadString(87745);

        private static string ExportedDateParameterName => StringResource.ReadString(89209);

        private static string LayerParameterName => StringResource.ReadString(89262);

        /// <summary>
        /// True for an instance of the layout point family.
        /// </summary>
        private static bool IsLayoutPoint(FamilyInstance instance) =>
            instance?.Symbol != null && string.Equals(instance.Symbol.FamilyName, LayoutPointFamilyName, StringComparison.OrdinalIgnoreCase);

        /// <summary>
        /// The layout points in the scope, and the numbers of all layout points of the document
        /// (the numbers a new point must not repeat).
        /// </summary>
        internal static void CollectLayoutPoints(Document document, SearchScope scope, out FamilyInstance[] points, out string[] names)
        {
            FilteredElementCollector collector;
            switch (scope)
            {
                case SearchScope.ByFamilySymbol when document.ActiveView != null:
                    collector = new FilteredElementCollector(document, document.ActiveView.Id);
                    break;
                case SearchScope.ByElementIds:
                    ICollection<ElementId> selectedIds = ReferenceEquals(DocumentProvider.ActiveDocument, document)
                        ? DocumentProvider.ActiveUIDocument?.Selection.GetElementIds()
                        : null;
                    if (selectedIds == null || selectedIds.Count == 0)
                    {
                        points = Array.Empty<FamilyInstance>();
                        names = GetPointNumbers(document);
                        return;
                    }

                    collector = new FilteredElementCollector(document, selectedIds);
                    break;
                default:
                    collector = new FilteredElementCollector(document);
                    break;
            }

            points = collector.OfClass(typeof(FamilyInstance)).Cast<FamilyInstance>().Where(IsLayoutPoint).ToArray();
            names = GetPointNumbers(document);
        }

        private static string[] GetPointNumbers(Document document) =>
            new FilteredElementCollector(document).OfClass(typeof(FamilyInstance)).Cast<FamilyInstance>()
                .Where(IsLayoutPoint)
                .Select(point => RevitExtensions2.GetParameterValueOrDefault<string>(point, NumberParameterName, null))
                .Where(number => !string.IsNullOrEmpty(number))
                .ToArray();

        /// <summary>
        /// The type names of the layout point family loaded in the active document.
        /// </summary>
        internal static string[] GetLayoutPointFamilyNames()
        {
            Document document = DocumentProvider.ActiveDocument;
            if (document == null)
            {
                return Array.Empty<string>();
            }

            return new FilteredElementCollector(document).OfClass(typeof(FamilySymbol)).Cast<FamilySymbol>()
                .Where(symbol => string.Equals(symbol.FamilyName, LayoutPointFamilyName, StringComparison.OrdinalIgnoreCase))
                .Select(symbol => symbol.Name)
                .OrderBy(name => name)
                .ToArray();
        }

        /// <summary>
        /// The point type of the given name: a type of the layout point family first, any family
        /// type of that name otherwise. When none is loaded the message tells why.
        /// </summary>
        internal static FamilySymbol FindFamilySymbol(Document document, string name, out string message)
        {
            FamilySymbol[] candidates = new FilteredElementCollector(document).OfClass(typeof(FamilySymbol)).Cast<FamilySymbol>()
                .Where(symbol => string.Equals(symbol.Name, name) || string.Equals(string.Concat(symbol.FamilyName, ": ", symbol.Name), name))
                .ToArray();
            FamilySymbol found = candidates.FirstOrDefault(symbol => string.Equals(symbol.FamilyName, LayoutPointFamilyName, StringComparison.OrdinalIgnoreCase))
                                 ?? candidates.FirstOrDefault();
            message = found == null ? string.Format(PointsResources.LoadPointTypeFromFamilyError ?? string.Empty, name) : null;
            return found;
        }

        /// <summary>
        /// The names of the element's parameters, each once and in order; none for no element.
        /// </summary>
        internal static string[] GetParameterNames(Element element)
        {
            if (element == null)
            {
                return Array.Empty<string>();
            }

            return element.Parameters.Cast<Parameter>()
                .Where(parameter => parameter.Definition != null)
                .Select(parameter => parameter.Definition.Name)
                .Distinct()
                .OrderBy(name => name)
                .ToArray();
        }

        /// <summary>
        /// True when the text can be used as a point's parameter value: it is not only white space
        /// and holds none of the characters Revit refuses in names.
        /// </summary>
        internal static bool IsBlankName(string name) =>
            !string.IsNullOrWhiteSpace(name) && name.IndexOfAny(InvalidNameCharacters) < 0;

        private static readonly char[] InvalidNameCharacters = { '\\', ':', '{', '}', '[', ']', '|', ';', '<', '>', '?', '`', '~' };

        /// <summary>
        /// A point name that no point of the list has. With forceNew the name is advanced first
        /// (its trailing number counts up, "A9" gives "A10"); a name that is then taken is advanced
        /// again until it is free, and IsRenamed tells that this happened. The name found is added
        /// to a list that can grow, so the next call sees it.
        /// </summary>
        internal static (string Name, bool IsRenamed) ResolveUniqueName(string name, IEnumerable<string> existingNames, bool forceNew)
        {
            var taken = new HashSet<string>(existingNames ?? Enumerable.Empty<string>());
            string candidate = forceNew ? NextName(name) : name ?? string.Empty;
            bool renamed = false;
            while (string.IsNullOrEmpty(candidate) || taken.Contains(candidate))
            {
                candidate = NextName(candidate);
                renamed = true;
            }

            if (existingNames is ICollection<string> collection && !collection.IsReadOnly)
            {
                collection.Add(candidate);
            }

            return (candidate, renamed);
        }

        /// <summary>
        /// The name with its trailing number counted up by one, keeping its width ("007" gives
        /// "008"); a name without a trailing number gets "1" appended.
        /// </summary>
        private static string NextName(string name) => StringExtensions.PadLeftWithSpaces(name);

        /// <summary>
        /// Places a new layout point of the type at the location (instance null), or updates the
        /// given one: its type when one is given and its location when one is given. The point's
        /// values are then written; a null value is left as it is. Runs inside the caller's
        /// transaction.
        /// </summary>
        internal static FamilyInstance PlaceOrUpdateLayoutPoint(Document document, FamilyInstance instance, XYZ location, string number, string description,
            FamilySymbol symbol, string layer, string status, string exportedDate)
        {
            if (instance == null)
            {
                if (!symbol.IsActive)
                {
                    symbol.Activate();
                }

                instance = document.Create.NewFamilyInstance(location, symbol, StructuralType.NonStructural);
            }
            else
            {
                if (symbol != null && instance.GetTypeId() != symbol.Id)
                {
                    instance.ChangeTypeId(symbol.Id);
                }

                if (location != null && instance.Location is LocationPoint locationPoint)
                {
                    locationPoint.Point = location;
                }
            }

            WriteValue(instance, NumberParameterName, number);
            WriteValue(instance, DescriptionParameterName, description);
            WriteValue(instance, LayerParameterName, layer);
            WriteValue(instance, StatusParameterName, status);
            WriteValue(instance, ExportedDateParameterName, exportedDate);
            return instance;
        }

        private static void WriteValue(Element element, string parameterName, string value)
        {
            if (value != null)
            {
                RevitExtensions2.SetParameterValue(element, parameterName, value, true);
            }
        }

        /// <summary>
        /// Gives the points nested in the layout point the point's own number, description, layer
        /// and status, so nested points read the same as the point.
        /// </summary>
        internal static void SyncPointParameters(FamilyInstance instance)
        {
            if (instance == null || !instance.IsValidObject)
            {
                return;
            }

            string[] parameterNames = { NumberParameterName, DescriptionParameterName, LayerParameterName, StatusParameterName, ExportedDateParameterName };
            foreach (ElementId id in instance.GetSubComponentIds())
            {
                Element nested = instance.Document.GetElement(id);
                if (nested == null)
                {
                    continue;
                }

                foreach (string parameterName in parameterNames)
                {
                    RevitExtensions2.CopyParameterValue(instance, nested, parameterName);
                }
            }
        }

        /// <summary>
        /// Writes the value into the host's parameter of that name when the filter accepts the
        /// parameter; true when it was written.
        /// </summary>
        internal static bool TransferParameter(FamilyInstance instance, FamilyInstance host, string parameterName, string value, Func<Parameter, bool> filter)
        {
            if (instance == null || host == null)
            {
                return false;
            }

            if (!RevitExtensions2.TryGetParameter(host, parameterName, out Parameter parameter) || parameter.IsReadOnly)
            {
                return false;
            }

            if (filter != null && !filter(parameter))
            {
                return false;
            }

            return RevitExtensions2.SetParameterValue(host, parameterName, value, true);
        }

        /// <summary>
        /// True when the element has the parameter and it holds the value.
        /// </summary>
        internal static bool MatchesParameter(Element element, string parameterName, string value) =>
            element != null
            && RevitExtensions2.TryGetParameter(element, parameterName, out Parameter parameter)
            && string.Equals(RevitExtensions2.ConvertTo<string>(parameter), value);
    }
}
