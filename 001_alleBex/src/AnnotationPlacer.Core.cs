using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Framework;
using alleBex.Mechanical.Revit.Annotation;

namespace alleBex
{
    /// <summary>
    /// Places tags on elements in one view. The tag settings (family, type, position, offsets,
    /// leader) come from the annotation configuration of the document, by tag kind, element
    /// category and service, or from one user tag definition. An element is taken in with
    /// CanTag, which finds its settings and tag types; TagElement then works out where the tag
    /// goes from the element's connectors, geometry or bounding box and places it.
    /// </summary>
    internal sealed partial class AnnotationPlacer
    {
        /// <summary>
        /// Millimetres in one foot (Revit's internal length unit).
        /// </summary>
        private const double MillimetresPerFoot = 304.8;

        private readonly AnnotationSpecificationBase userSettings;

        private AnnotationSpecificationData[] specifications;

        private View view;

        public AnnotationPlacer(Document document, View view, SupportedTags tagType, bool repeatWarnings)
        {
            Doc = document;
            View = view;
            TagType = tagType;
            RepeatWarnings = repeatWarnings;
            Scale = view.Scale;
        }

        /// <summary>
        /// A placer that tags with one user tag definition instead of the configured ones.
        /// </summary>
        public AnnotationPlacer(Document document, View view, SupportedTags tagType, AnnotationSpecificationBase settings)
            : this(document, view, tagType, false)
        {
            userSettings = settings;
        }

        internal Document Doc { get; }

        /// <summary>
        /// The view the tags go into; the plane of the view (through its origin) is kept with it.
        /// </summary>
        internal View View
        {
            get => view;
            private set
            {
                view = value;
                Plane = Plane.CreateByNormalAndOrigin(value.ViewDirection, value.Origin);
            }
        }

        private Plane Plane { get; set; }

        internal SupportedTags TagType { get; }

        /// <summary>
        /// Whether a warning is shown again each time it comes up, not only the first time.
        /// </summary>
        internal bool RepeatWarnings { get; }

        /// <summary>
        /// The warnings shown so far.
        /// </summary>
        internal HashSet<string> ShownWarnings { get; } = new HashSet<string>();

        /// <summary>
        /// The tag settings of the element taken in last; null when it has none.
        /// </summary>
        internal AnnotationSpecificationBase Settings { get; private set; }

        /// <summary>
        /// The element taken in last.
        /// </summary>
        internal Element Element { get; private set; }

        /// <summary>
        /// The tag types the element can be tagged with, in the order of their names.
        /// </summary>
        internal FamilySymbol[] TagSymbols { get; private set; } = Array.Empty<FamilySymbol>();

        /// <summary>
        /// The tag type the settings name, or null when they name none (or one that is missing).
        /// </summary>
        internal FamilySymbol TagSymbol { get; private set; }

        /// <summary>
        /// The scale the tag distances are worked out for; the view's scale unless TagElement is
        /// given another.
        /// </summary>
        private int Scale { get; set; }

        /// <summary>
        /// The model length one millimetre on paper takes at the scale; the leader and offset
        /// distances are measured in it.
        /// </summary>
        internal double LeaderLength => Scale / MillimetresPerFoot;

        /// <summary>
        /// The user's shift of the leader end across the element, in paper millimetres.
        /// </summary>
        internal double VerticalOffset => (Settings?.YOffset ?? 0) * LeaderLength;

        /// <summary>
        /// The user's shift of the leader end along the element, in paper millimetres.
        /// </summary>
        internal double HorizontalOffset => (Settings?.XOffset ?? 0) * LeaderLength;

        private IEnumerable<string> TagNames => TagSymbols.Select(symbol => symbol.FamilyName + ": " + symbol.Name);

        /// <summary>
        /// Names the element being tagged, for the log and for warnings.
        /// </summary>
        internal string CannotTagMessage => string.Format(Properties.Resources.TagElementMessageFormat, Element?.Id);

        private AnnotationSpecificationData[] Specifications =>
            specifications ?? (specifications = RevitConfigurationExtensions.LoadConfiguration<AnnotationConfigurationData>(Doc).Specifications ?? Array.Empty<AnnotationSpecificationData>());

        /// <summary>
        /// Takes the element in: finds its tag settings and the tag types of the settings' family.
        /// False when the element has no category, no settings apply or the family has no types.
        /// </summary>
        internal bool CanTag(Element element)
        {
            Element = element;
            Settings = null;
            TagSymbol = null;
            TagSymbols = Array.Empty<FamilySymbol>();
            if (element == null || !element.IsValidObject || element.Category == null)
            {
                return false;
            }

            FabricationPartContext context = new FabricationPartContext();
            context.Utilities = this;
            context.Part = element as FabricationPart;
            context.Configuration = context.Part != null ? FabricationConfiguration.GetFabricationConfiguration(Doc) : null;

            Settings = userSettings ?? FindSpecification(element, context);
            if (Settings == null)
            {
                return false;
            }

            Family family = FindTagFamily(context);
            if (family == null)
            {
                return false;
            }

            TagSymbols = family.GetFamilySymbolIds()
                .Select(id => Doc.GetElement(id) as FamilySymbol)
                .Where(symbol => symbol != null)
                .OrderBy(symbol => symbol.Name)
                .ToArray();
            TagSymbol = StringExtensions.IsNullOrEmpty(Settings.AnnotationFamilyType)
                ? null
                : TagSymbols.FirstOrDefault(context.MatchesFamilySymbol);
            return TagSymbols.Any();
        }

        /// <summary>
        /// Whether the element taken in already has a tag of these tag types in the view.
        /// </summary>
        internal bool HasExistingTags()
        {
            if (Element == null)
            {
                return false;
            }

            return new FilteredElementCollector(Doc, View.Id)
                .OfClass(typeof(IndependentTag))
                .ToElementIds()
                .Select(GetTagById)
                .Where(tag => tag != null && tag.GetTaggedLocalElementIds().Contains(Element.Id))
                .Where(IsTagOfThisView)
                .Any(HasMatchingSymbol);
        }

        /// <summary>
        /// Tags the element taken in, working the placement out for the given scale.
        /// </summary>
        internal bool TagElement(int scale)
        {
            Scale = scale;
            return Element != null && TagElement(ComputeTagPosition(Element));
        }

        /// <summary>
        /// Tags the element taken in at the given placement. False (after a warning) when the
        /// placement is missing or Revit refuses the tag.
        /// </summary>
        internal bool TagElement(PlacementResult placement)
        {
            if (Element == null || placement == null || placement.Position == null || placement.Header == null)
            {
                return false;
            }

            try
            {
                TagPlacer placer = new TagPlacer();
                placer.Utilities = this;
                placer.Placement = placement;
                placer.PlaceTag();
                return true;
            }
            catch (Exception exception)
            {
                Logger2.Instance?.LogError(exception);
                FabricationPartContext context = new FabricationPartContext();
                context.Utilities = this;
                context.EnsureParameterValue(CannotTagMessage + Environment.NewLine + exception.Message);
                return false;
            }
        }

        /// <summary>
        /// Tags the element in the view, unless it cannot be tagged or is tagged already (the
        /// renumbering tags what it renumbers this way).
        /// </summary>
        internal void PlaceTag(Element element, View targetView)
        {
            if (targetView != null && (View == null || targetView.Id != View.Id))
            {
                View = targetView;
            }

            if (CanTag(element) && !HasExistingTags())
            {
                TagElement(View.Scale);
            }
        }

        /// <summary>
        /// Hangers are placed from their rods or host; parts with connectors from their connectors
        /// (straight runs first, then bends); anything else from its geometry points, or from its
        /// bounding box when it shows no geometry.
        /// </summary>
        private PlacementResult ComputeTagPosition(Element element)
        {
            FabricationPart part = element as FabricationPart;
            if (part != null && (part.GetRodInfo() != null || part.GetHostedInfo() != null))
            {
                return GetLabelPlacement(part);
            }

            ElementGeometry geometry = RevitExtensions2.GetVisibleGeometry(element, View, false);
            if (geometry == null)
            {
                return ComputePlacement(element);
            }

            return GetLeaderPath(element, geometry)
                ?? ComputeTagPlacement(element, geometry)
                ?? GetElementPlacement(element, geometry);
        }

        /// <summary>
        /// The configured settings for the element: those of this tag kind (any kind for All),
        /// of the element's category and, for a fabrication part, of its service.
        /// </summary>
        private AnnotationSpecificationData FindSpecification(Element element, FabricationPartContext context)
        {
            CategoryFilter category = new CategoryFilter();
            category.Category = RevitExtensions2.GetBuiltInCategory(element.Category);
            return Specifications
                .Where(specification => TagType == SupportedTags.All || context.MatchesSpecification(specification))
                .Where(category.MatchesCategory)
                .FirstOrDefault(context.IsValidForPart);
        }

        /// <summary>
        /// The tag family the settings name: the loaded one of that name, or else the one loaded
        /// from the settings' family file (only inside a transaction). A missing family is warned
        /// about and gives null.
        /// </summary>
        private Family FindTagFamily(FabricationPartContext context)
        {
            string familyName = Settings.AnnotationFamilyName;
            string familyPath = Settings.AnnotationFamilyFilePathResolved;
            Family family = StringExtensions.IsNullOrEmpty(familyName)
                ? null
                : new FilteredElementCollector(Doc).OfClass(typeof(Family)).Cast<Family>().FirstOrDefault(candidate => candidate.Name == familyName);
            if (family == null && Doc.IsModifiable && !StringExtensions.IsNullOrEmpty(familyPath) && File.Exists(familyPath))
            {
                Doc.LoadFamily(familyPath, FamilyLoadOptionsRegistry.FamilyLoadOptions, out family);
            }

            if (family == null)
            {
                context.EnsureParameterValue(string.Format(Properties.Resources.TagFamilyNotFoundFormat, familyName, familyPath));
            }

            return family;
        }

        internal sealed partial class DelegateCache
        {
            public static readonly DelegateCache Instance = new DelegateCache();

            public static Func<Edge, Curve> EdgeCurveConverter;

            public static Func<Curve, double> CurveLength;

            public static Func<FamilySymbol, int, (FamilySymbol, int)> PairSymbolWithIndex;

            public static Func<(FamilySymbol, int), int> SelectIndex;

            public static Func<(FamilySymbol, int), FamilySymbol> SelectSymbol;

            /// <summary>
            /// Only the end connectors of a part count; the others (taps, curve connectors) do not
            /// bound it.
            /// </summary>
            internal bool IsActiveConnector(Connector connector)
            {
                return connector.ConnectorType == ConnectorType.End;
            }

            internal (FamilySymbol, int) CreateSymbolIndexPair(FamilySymbol symbol, int index)
            {
                return (symbol, index);
            }

            internal int GetSymbolIndex((FamilySymbol, int) entry)
            {
                return entry.Item2;
            }

            internal FamilySymbol GetSymbol((FamilySymbol, int) entry)
            {
                return entry.Item1;
            }
        }
    }
}
