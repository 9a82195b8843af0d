using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using DevExpress.XtraEditors;

namespace alleBex
{
    internal static partial class RevitExtensions2
    {
        // ---- Vectors and lines ----------------------------------------------------------------

        /// <summary>
        /// Whether the two vectors point opposite ways, within the angle tolerance AngleWithin
        /// uses.
        /// </summary>
        public static bool IsOppositeDirection(this XYZ vector0, XYZ vector1, double tolerance) =>
            vector0.AngleWithin(vector1.Negate(), tolerance);

        /// <summary>
        /// The angle (radians) between the segment from start to end and the horizontal plane: 0
        /// for a level segment (or coincident points), π/2 for a vertical one.
        /// </summary>
        public static double GetAngle(this XYZ start, XYZ end)
        {
            XYZ delta = end - start;
            double run = Math.Sqrt(delta.X * delta.X + delta.Y * delta.Y);
            return Math.Atan2(Math.Abs(delta.Z), run);
        }

        /// <summary>
        /// The shortest distance from the point to the line (for an unbound line, to the infinite
        /// line; for a bound one, to the segment).
        /// </summary>
        public static double DistanceTo(this Line line, XYZ point) => line.Distance(point);

        /// <summary>
        /// The bound line from start to end; Revit refuses points that are too close together.
        /// </summary>
        public static Line CreateLine(XYZ start, XYZ end) => Line.CreateBound(start, end);

        // ---- Elements -------------------------------------------------------------------------

        /// <summary>
        /// Whether the element is a family instance nested in another one (it has a super
        /// component).
        /// </summary>
        public static bool IsSubComponent(this Element element) =>
            element is FamilyInstance instance && instance.SuperComponent != null;

        /// <summary>
        /// The elements a ray from the start point along the direction meets, each with its
        /// distance from the start point, in the order the 3D view's intersector reports them.
        /// With no view, a 3D view of the document is used; the filter (when given) limits the
        /// elements hit; includeLinks also reports hits in linked models (as their link instance);
        /// the ray starts one step behind the start point, so elements touching it are found too.
        /// </summary>
        public static IEnumerable<ElementKey> GetElementsBetweenPoints(this Document document, XYZ start, XYZ direction, View3D view, ElementFilter filter, bool includeLinks, double step)
        {
            ElementSegmentIterator hits = new ElementSegmentIterator(-2)
            {
                SourceDocument = document,
                StartPosition = start,
                Direction = direction,
                SourceView = view,
                ExclusionFilter = filter,
                ExcludeHidden = includeLinks,
                StepLength = step,
            };
            return hits.Select(hit => new ElementKey(hit.Element, hit.Distance));
        }

        // ---- Documents ------------------------------------------------------------------------

        /// <summary>
        /// The ids of the given elements, else of the elements in the view, else of every element
        /// of the document (see GetElements).
        /// </summary>
        public static ICollection<ElementId> GetElementIds(this Document document, ElementId viewId, ICollection<ElementId> elementIds) =>
            GetElements(document, viewId, elementIds).ToElementIds();

        /// <summary>
        /// The paths of the loaded linked models, one for each linked title.
        /// </summary>
        public static IEnumerable<string> GetLinkedModels(this Document document) =>
            GetLinks(document).Select(link => link.GetLinkDocument()).Where(linked => linked != null).Select(linked => linked.PathName);

        public static string GetProjectNumber(this Document document) => document.ProjectInformation?.Number ?? string.Empty;

        public static string GetProjectName(this Document document) => document.ProjectInformation?.Name ?? string.Empty;

        /// <summary>
        /// The text the view list shows for a stored view key (a tag or a 3D view's UniqueId, see
        /// ViewLoader.BuildViewDictionary); a key it does not know is shown as it is.
        /// </summary>
        public static string GetGenerateOpeningsViewName(this Document document, string viewKey) =>
            viewKey != null && ViewLoader.BuildViewDictionary(document).TryGetValue(viewKey, out string name) ? name : viewKey;

        /// <summary>
        /// Lists in the combo box the type names of the family whose file is at the path (the
        /// family named like the file, as loaded in the document), after clearing the old items
        /// when asked. A family that is not loaded lists nothing.
        /// </summary>
        public static void ConfigurePathSelection(this Document document, string familyPath, ComboBoxEdit familyNameComboBoxEdit, bool clearItems)
        {
            if (clearItems)
            {
                familyNameComboBoxEdit.Properties.Items.Clear();
            }
            if (string.IsNullOrWhiteSpace(familyPath))
            {
                return;
            }
            string familyName = Path.GetFileNameWithoutExtension(familyPath);
            string[] typeNames = MapFamilyToTypeNames(document)
                .Where(pair => string.Equals(pair.Key, familyName, StringComparison.OrdinalIgnoreCase))
                .SelectMany(pair => pair.Value)
                .OrderBy(typeName => typeName)
                .ToArray();
            familyNameComboBoxEdit.Properties.Items.AddRange(typeNames);
        }

        /// <summary>
        /// Whether the document open in the editor is a family document.
        /// </summary>
        public static bool IsFamilyEditor(this UIDocument uiDocument) => uiDocument.Document.IsFamilyDocument;

        /// <summary>
        /// Whether a point cloud is attached to (placed in) the document.
        /// </summary>
        public static bool IsCouldPointAttached(this UIDocument uiDocument) =>
            new FilteredElementCollector(uiDocument.Document).OfClass(typeof(PointCloudInstance)).Any();

        // ---- Application ----------------------------------------------------------------------

        /// <summary>
        /// The language's name as the enum spells it (words joined by underscores).
        /// </summary>
        public static string Describe(this LanguageType languageType) => languageType.ToString();
    }
}
