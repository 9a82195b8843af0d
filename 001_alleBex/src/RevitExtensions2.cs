/*
 * Holds shared static state for the class's extension methods: lookup tables from Revit API enum
 * values to strings, sets of built-in categories and connector types, a nested string-to-Guid map,
 * separator characters, a mutable default scale and a public schema version. Every field is
 * static, so one copy serves all callers in the process. The readonly fields can be assigned only
 * by an initializer or the static constructor, but the collections they hold can still be changed.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.Attributes;

namespace alleBex
{
    internal static partial class RevitExtensions2
    {
        private static readonly Dictionary<ACADVersion, string> acadVersionNames;

        private static readonly Dictionary<ACAObjectPreference, string> acaObjectPreferenceNames;

        private static readonly Dictionary<AssemblyDetailViewOrientation, string> assemblyDetailViewOrientationNames;

        private static readonly Dictionary<ColorDepthType, string> colorDepthTypeNames;

        private static readonly Dictionary<DWFImageQuality, string> dwfImageQualityNames;

        private static readonly Dictionary<ExportColorMode, string> exportColorModeNames;

        private static readonly Dictionary<ExportPaperFormat, string> exportPaperFormatNames;

        private static readonly Dictionary<ExportUnit, string> exportUnitNames;

        private static readonly Dictionary<IFCVersion, string> ifcVersionNames;

        /// <summary>
        /// Unlike the other name tables, this one is keyed by string rather than an enum. Under the
        /// default comparer, lookups are case-sensitive and must match the key's exact spelling.
        /// </summary>
        private static readonly Dictionary<string, string> layerMappingNames;

        private static readonly Dictionary<LineScaling, string> lineScalingNames;

        private static readonly Dictionary<NavisworksCoordinates, string> navisworksCoordinatesNames;

        private static readonly Dictionary<NavisworksParameters, string> navisworksParameterNames;

        private static readonly Dictionary<PageOrientationType, string> pageOrientationNames;

        private static readonly Dictionary<PropOverrideMode, string> propOverrideModeNames;

        private static readonly Dictionary<RasterQualityType, string> rasterQualityNames;

        private static readonly Dictionary<SolidGeometry, string> solidGeometryNames;

        private static readonly Dictionary<TextTreatment, string> textTreatmentNames;

        private static readonly Dictionary<ViewType, string> viewTypeNames;

        private static readonly HashSet<ConnectorType> connectorTypes;

        private const char backtickSeparator = '`';

        private static readonly HashSet<BuiltInCategory> builtInCategorySet;

        /// <summary>
        /// Not readonly, so any code in the class may reassign it, and every later reader sees the
        /// new value.
        /// </summary>
        private static double defaultScale;

        private static readonly HashSet<BuiltInCategory> centerLineCategories;

        private static readonly Setting<string> fabricationServiceNameParameter;

        private static readonly Dictionary<Talnelia.Autodesk.Revit.PublicDefinitions.PartCutType, string> partCutTypeLookup;

        /// <summary>
        /// As a public const, the value 3 is copied into each referencing assembly at compile time,
        /// so changing it requires rebuilding those callers.
        /// </summary>
        public const int SchemaVersion = 3;

        private static readonly Dictionary<Autodesk.Revit.DB.Fabrication.FabricationAncillaryType, string> ancillaryTypeNames;

        private static readonly Dictionary<Autodesk.Revit.DB.Fabrication.FabricationAncillaryUsageType, string> fabricationAncillaryUsageNames;

        private static readonly Dictionary<Autodesk.Revit.DB.Fabrication.FabricationPartCompareType, string> fabricationPartCompareNames;

        /// <summary>
        /// Two-level map from an outer string key to an inner string key to a Guid. A plain
        /// Dictionary has no locking for concurrent writes.
        /// </summary>
        private static readonly Dictionary<string, Dictionary<string, Guid>> documentParameterCache;

        /// <summary>
        /// These escapes are the '&lt;', '&gt;' and '|' characters.
        /// </summary>
        private const char openAngleChar = '\u003c';

        private const char closeAngleChar = '\u003e';

        private const char pipeChar = '\u007c';

        private static readonly Dictionary<ScheduleFilterType, string> scheduleFilterTypeNames;
    }
}
