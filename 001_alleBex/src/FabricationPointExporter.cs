/*
 * Gathers the rod end points of fabrication parts within a chosen scope (the whole document, the
 * active view or the current selection) and turns each one into a named, numbered point record
 * with a text description. The records are then converted for the point manager using a coordinate
 * transform. GetPointData picks the collector and passes each part to AddPartPoints. AddPartPoints
 * names each point with BuildPointName and describes it with GetPointDescription, which draws on
 * GetPartLength, FormatJointName and FormatLength. The instance keeps one growing point list and
 * one running point number, so a later call on the same exporter continues the numbering and also
 * returns the earlier points.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Fabrication;
using alleBex.Core.Revit.Points.Forms;

namespace alleBex
{
    internal sealed class FabricationPointExporter
    {
        private readonly Document _document;
        private readonly FabricationConfiguration _fabConfig;
        /// <summary>
        /// Running point number, starting from a resource value. It is shared by every part and
        /// every call, so numbers never repeat within one exporter.
        /// </summary>
        private int _nextAvailablePointNumber = ResourceData.ReadInt32(57196);
        /// <summary>
        /// Holds every record created so far. It is the source of the returned data and the list
        /// that BuildPointName checks names against.
        /// </summary>
        private readonly List<PointRecord> _pointsToExport = new List<PointRecord>();

        internal FabricationPointExporter(Document doc)
        {
            _document = doc;
            _fabConfig = FabricationConfiguration.GetFabricationConfiguration(doc);
        }

        private Document Document => _document;
        private FabricationConfiguration FabConfig => _fabConfig;

	    private int NextAvailablePointNumber { get => _nextAvailablePointNumber; set => _nextAvailablePointNumber = value; }
        private List<PointRecord> PointsToExport => _pointsToExport;

        /// <summary>
        /// The ByFamilySymbol scope collects from the active view. The return value is a deferred
        /// Select over the shared list, so the transform is applied when the result is enumerated.
        /// </summary>
        internal IEnumerable<PointManagerData> GetPointData(LayoutPointHelper.SearchScope pointExportScope, Transform coordinateTransform)
        {
            FilteredElementCollector collector = null;
            switch (pointExportScope)
            {
                case LayoutPointHelper.SearchScope.WholeDocument:
                    collector = new FilteredElementCollector(Document);
                    break;

                case LayoutPointHelper.SearchScope.ByFamilySymbol:
                    collector = new FilteredElementCollector(Document, Document.ActiveView.Id);
                    break;

                case LayoutPointHelper.SearchScope.ByElementIds:
                    ICollection<ElementId> selectedIds = DocumentProvider.ActiveUIDocument.Selection.GetElementIds();
                    // An empty selection returns at once, leaving the point list and the numbering
                    // untouched.
                    if (selectedIds.IsEmpty())
                    {
                        return Array.Empty<PointManagerData>();
                    }
                    collector = new FilteredElementCollector(Document, selectedIds);
                    break;
                default:
                    break;
            }

            // Narrows the collector to fabrication parts of one category and adds the points of
            // each part in collection order.
            collector.OfClassAndCategory(typeof(FabricationPart), (BuiltInCategory)ResourceData.ReadInt32(57072)).ToElements().Cast<FabricationPart>()
                .ForEach(AddPartPoints);

            return PointsToExport.Select(p => PointManagerViewModel.ToPointManagerData(p, coordinateTransform));
        }

        private void AddPartPoints(FabricationPart elem)
        {
            FabricationRodInfo rodInfo = elem.GetRodInfo();
            // Parts without rod information contribute no points.
            if (rodInfo == null)
                return;

            // The name index restarts at the same value for every part. BuildPointName moves it
            // past any name already taken, so parts sharing a name still get distinct point names.
            int standardFixtureNumberIndex = ResourceData.ReadInt32(57076);

            // Adds one point per rod, numbered consecutively. For example, with a running number
            // of 10, a part with three rods gets points 10, 11 and 12, and the next part starts at
            // 13.
            for (int i = 0; i < rodInfo.RodCount; i++)
            {
                XYZ pt = rodInfo.GetRodEndPosition(i);
                string pointName = BuildPointName(elem.Name, StringResource.ReadString(270805), ref standardFixtureNumberIndex);

                // The record keeps the part it came from, so the part id travels with the point.
                ElementPointSource pointRecord = new ElementPointSource(elem);
                pointRecord.Name = pointName;
                pointRecord.Description = GetPointDescription(elem);
                pointRecord.PointNumber = NextAvailablePointNumber;
                pointRecord.X = pt.X;
                pointRecord.Y = pt.Y;
                pointRecord.Z = pt.Z;
                PointsToExport.Add(pointRecord);
                NextAvailablePointNumber = (NextAvailablePointNumber + 1);
            }
        }

        private string GetPointDescription(FabricationPart elem)
        {
            IList<FabricationAncillaryUsage> ancillaryUsages = elem.GetPartAncillaryUsage();
            // Takes the first ancillary of either of two types whose id is above a threshold and
            // looks up its name. DefaultIfEmpty turns "no match" into an empty string rather than
            // null, so the Contains check below is safe to call.
            string ancillaryName = ancillaryUsages
                .Where(usage => new[] { (FabricationAncillaryType)ResourceData.ReadInt32(109548), (FabricationAncillaryType)ResourceData.ReadInt32(109556) }.Contains(usage.Type))
                .Where(usage => usage.AncillaryId > ResourceData.ReadInt32(109560))
                .Select(GetAncillaryName)
                .DefaultIfEmpty("")
                .FirstOrDefault();

            if (ancillaryName.Contains(StringResource.ReadString(2657)))
            {
                // Trims the name around the first occurrence of a marker string. The length passed
                // is the marker's position plus the marker's length.
                ancillaryName = ancillaryName.Substring(ResourceData.ReadInt32(57092), ancillaryName.IndexOf(StringResource.ReadString(2657)) + StringResource.ReadString(2657).Length);
            }

            // Joins the ancillary name, length, service name and display name with a separator,
            // dropping empty entries. For example, a part with no ancillary and no length yields
            // only the service name and display name.
            string[] components = new string[4];
            components[0] = StringExtensions.ReplaceAll(ancillaryName, StringResource.ReadString(182270), "").Trim();
            components[1] = GetPartLength(elem);
            components[2] = elem.ServiceName;
            components[3] = StringExtensions.ReplaceAll(RevitExtensions2.GetDisplayName(elem), StringResource.ReadString(182270), "").Trim();

            return string.Join(StringResource.ReadString(1387), components.Where(component => !component.IsNullOrEmpty()));
        }

        private string GetPartLength(FabricationPart elem)
        {
            // Uses the raw numeric value when HasDimension is false, and the local-coordinates
            // string otherwise.
            string FormatDimension(FabricationDimensionDefinition definition)
            {
                if (!elem.HasDimension(definition))
                {
                    double elementDimension = elem.GetDimensionValue(definition);
                    return elementDimension.ToString();
                }

                return FileManager.GetLocalCoordinatesString(elem, definition);
            }

            IList<FabricationDimensionDefinition> dimensions = elem.GetDimensions();
            // Straight parts, and parts with no dimensions, take their length from the Size text.
            // If a separator is found, the text is split into the part before it and the part
            // after it.
            if (elem.IsAStraight() || dimensions.IsEmpty())
            {
                string size = elem.Size;
                string firstSize = size;
                string secondSize = "";
                if (RevitExtensions2.TryGetSizeSeparatorIndex(size, out int separatorIndex))
                {
                    firstSize = size.Substring(ResourceData.ReadInt32(57116), separatorIndex);
                    secondSize = size.Substring(separatorIndex + ResourceData.ReadInt32(57124));
                }

                return FormatJointName(firstSize, StringResource.ReadString(97654), secondSize);
            }

            // When the first-checked dimension has a particular name, a single formatted value is
            // returned. The null separator is harmless here because the second value is empty.
            if (StringExtensions.EqualsIgnoreCase(dimensions[ResourceData.ReadInt32(57128)].Name, StringResource.ReadString(270808)))
            {
                return FormatJointName(FormatDimension(dimensions[ResourceData.ReadInt32(57132)]), null, string.Empty);
            }

            // Returns two values only when there are enough dimensions and both checked names
            // match; any other shape yields an empty length.
            if (dimensions.Count >= ResourceData.ReadInt32(57136))
            {
                if (StringExtensions.EqualsIgnoreCase(dimensions[ResourceData.ReadInt32(57140)].Name, StringResource.ReadString(270825)))
                {
                    if (StringExtensions.EqualsIgnoreCase(dimensions[ResourceData.ReadInt32(57144)].Name, StringResource.ReadString(270836)))
                    {
                        return FormatJointName(FormatDimension(dimensions[ResourceData.ReadInt32(57148)]), StringResource.ReadString(97654), FormatDimension(dimensions[ResourceData.ReadInt32(57152)]));
                    }
                }
            }

            return "";
        }

        /// <summary>
        /// Formats candidate names until one is not already in the point list. The index is
        /// incremented after every attempt, including the successful one. For example, if index 3
        /// is already used, the method returns the name with 4 and leaves the index at 5.
        /// </summary>
        private string BuildPointName(string partName, string folderName, ref int pointIndex)
        {
            string text;
            bool flag = false;
            text = "";
            while (!flag)
            {
                text = string.Format(StringResource.ReadString(270847), StringResource.ReadString(1970), partName, folderName, pointIndex);
                flag = !PointsToExport.Any(point => point.Name == text);
                pointIndex = pointIndex + 1;
            }

            return text;
        }

        /// <summary>
        /// Adds the separator only when the second value still formats to something non-empty. An
        /// unparsable second value therefore drops both the separator and the value.
        /// </summary>
        private string FormatJointName(string firstValue, string separator, string secondValue)
        {
            string formattedFirstValue = FormatLength(firstValue);
            string jointNumberStagebufferString;
            if (secondValue.IsNullOrEmpty())
            {

                jointNumberStagebufferString = "";

            }
            else
            {
                jointNumberStagebufferString = FormatLength(secondValue);
            }
            string jointNumberStagebuffer = jointNumberStagebufferString;
            return formattedFirstValue + (!jointNumberStagebuffer.IsNullOrEmpty() ? separator + jointNumberStagebuffer : "");
        }

        private string GetAncillaryName(FabricationAncillaryUsage usage)
        {
            return FabConfig.GetAncillaryName(usage.AncillaryId);
        }

        private string FormatLength(string value)
        {
            // Parses the text with the document's length units. Text that cannot be parsed yields
            // an empty string instead of an exception.
            if (!RevitExtensions2.TryParseLength(value, Document, UnitSpec.Length, out double length))
            {
                return "";
            }

            // Scales the parsed length, formats it, strips one substring from the result and
            // appends the same marker that GetPointDescription trims on. A value that formats to
            // empty gets no marker.
            double scaledLength = length * ResourceData.ReadDouble(57188);
            string formatted = scaledLength.ToString(StringResource.ReadString(270878)).Replace(StringResource.ReadString(270883), "");
            if (!formatted.IsNullOrEmpty())
            {
                formatted = formatted + StringResource.ReadString(2657);
            }

            return formatted;
        }

        /// <summary>
        /// Constant holders grouped as nested structs, which carry no instance data.
        /// </summary>
        private struct HeaderMarker
        {
            public const string Prefix = "H";
        }

        private struct Separators
        {
            public const string Underscore = "_";
            public const string Dash = "-";
            public const string ServiceName = "X";
        }
    }
}
