/*
 * Extension methods over Revit API types that build element filters, give names and labels for
 * built-in enums, test UV box containment and map Revit languages to .NET cultures. Static
 * properties expose enum-to-text lookup dictionaries. GetOriginPlanarFace draws the connector's
 * outline in the plane at its origin and extrudes it into a throwaway solid. It then returns the
 * end cap that sits in that plane and faces the same way as the connector. The methods share no
 * state with each other and can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.ApplicationServices;


namespace alleBex
{
    internal static partial class RevitExtensions2
    {

        #region Element

        /// <summary>
        /// Wraps each category in an ElementCategoryFilter and joins them with a logical OR, so an
        /// element passes if it belongs to any one of the given categories.
        /// </summary>
        public static ElementFilter GetElementFilter(
           this IEnumerable<BuiltInCategory> categories)
        {
            // The Cast is needed because LogicalOrFilter takes an IList of ElementFilter, and a
            // List of ElementCategoryFilter does not convert to that type by itself.
            return new LogicalOrFilter(categories
                .Select(x => new ElementCategoryFilter(x))
                .Cast<ElementFilter>().ToList());
        }

        /// <summary>
        /// Works the same way with ElementClassFilter, so an element passes when its class matches
        /// any of the given types.
        /// </summary>
        public static ElementFilter GetElementFilter(
           this IEnumerable<Type> types)
        {
            return new LogicalOrFilter(types
               .Select(x => new ElementClassFilter(x))
               .Cast<ElementFilter>().ToList());
        }

        #endregion

        #region BuiltIn

        /// <summary>
        /// Get Name of BuiltInCategory.
        /// </summary>
        /// <param name="builtInCategory">BuiltInCategory value.</param>
        /// <returns>BuiltInCategory name.</returns>
        public static string Name(this BuiltInCategory builtInCategory)
        {
            // INVALID gives an empty string instead of the text "INVALID", so callers can test for
            // a missing category with a blank check.
            if (builtInCategory == BuiltInCategory.INVALID) { return ""; }

            // Enum ToString yields the member's identifier, for example "OST_Walls", not the
            // localized label shown in the Revit UI.
            return builtInCategory.ToString();
        }

        /// <summary>
        /// Get Name of BuiltInParameter.
        /// </summary>
        /// <param name="builtInParameter">BuiltInParameter value.</param>
        /// <returns>BuiltInParameter name.</returns>
        public static string Name(this BuiltInParameter builtInParameter)
        {
            // INVALID is mapped to an empty string here as well, which matches the BuiltInCategory
            // overload.
            if (builtInParameter == BuiltInParameter.INVALID) { return ""; }

            return builtInParameter.ToString();
        }


        /// <summary>
        /// Despite the name, this reads the definition's ParameterGroup, not a category, and
        /// returns the UI label of that group.
        /// </summary>
        public static string BuiltInCategoryLabel(this Definition definition)
        {
            // INVALID is checked first and returns an empty string instead of being passed to
            // LabelUtils.GetLabelFor.
            if (definition.ParameterGroup == BuiltInParameterGroup.INVALID) { return ""; }
            return LabelUtils.GetLabelFor(definition.ParameterGroup);
        }

        #endregion

        #region BoundingBoxUV

        /// <summary>
        /// Detects if contains the UV in the boundingBox.
        /// </summary>
        /// <param name="boundingBox">BoundingBoxUV</param>
        /// <param name="point">UV to test.</param>
        /// <returns>Return true if the UV is inside or on the boundingBox.</returns>
        public static bool Contains(this BoundingBoxUV boundingBox, UV point)
        {
            // Both axes must pass, so a point inside the U range but outside the V range returns
            // false. With Min (0,0) and Max (2,2), the point (2,1) lies on the edge and counts as
            // contained.
            return (NumericExtensions.IsBetween(point.U, boundingBox.Min.U, boundingBox.Max.U, true) &&
                NumericExtensions.IsBetween(point.V, boundingBox.Min.V, boundingBox.Max.V, true));
        }

        #endregion

        #region LanguageType

        /// <summary>
        /// Get the culture info.
        /// </summary>
        /// <param name="languageType">The LanguageType.</param>
        /// <returns>CultureInfo valid in all LanguageType.</returns>
        public static CultureInfo CultureInfo(this LanguageType languageType)
        {
            // Each listed language maps to one specific culture, Unknown maps to the invariant
            // culture, and any other LanguageType value falls through to the exception.
            switch (languageType)
            {
                case LanguageType.English_USA: return System.Globalization.CultureInfo.CreateSpecificCulture("en-US");
                case LanguageType.English_GB: return System.Globalization.CultureInfo.CreateSpecificCulture("en-GB");

                case LanguageType.Dutch: return System.Globalization.CultureInfo.CreateSpecificCulture("nl-NL");
                case LanguageType.French: return System.Globalization.CultureInfo.CreateSpecificCulture("fr-FR");
                case LanguageType.German: return System.Globalization.CultureInfo.CreateSpecificCulture("de-DE");
                case LanguageType.Italian: return System.Globalization.CultureInfo.CreateSpecificCulture("it-IT");
                case LanguageType.Spanish: return System.Globalization.CultureInfo.CreateSpecificCulture("es-ES");

                case LanguageType.Chinese_Simplified: return System.Globalization.CultureInfo.CreateSpecificCulture("zh-CN");
                case LanguageType.Chinese_Traditional: return System.Globalization.CultureInfo.CreateSpecificCulture("zh-TW");

                case LanguageType.Japanese: return System.Globalization.CultureInfo.CreateSpecificCulture("ja-JP");
                case LanguageType.Korean: return System.Globalization.CultureInfo.CreateSpecificCulture("ko-KR");
                case LanguageType.Russian: return System.Globalization.CultureInfo.CreateSpecificCulture("ru-RU");

                case LanguageType.Czech: return System.Globalization.CultureInfo.CreateSpecificCulture("cs-CZ");
                case LanguageType.Polish: return System.Globalization.CultureInfo.CreateSpecificCulture("pl-PL");
                case LanguageType.Hungarian: return System.Globalization.CultureInfo.CreateSpecificCulture("hu-HU");
                case LanguageType.Brazilian_Portuguese: return System.Globalization.CultureInfo.CreateSpecificCulture("pt-BR");

                case LanguageType.Unknown: return System.Globalization.CultureInfo.InvariantCulture;
                // A LanguageType value that has no case above ends up here, so every language that
                // callers may pass needs its own case.
                default: throw new ArgumentOutOfRangeException("Language not defined #", languageType, StringHolder.Text);
            }
        }

        #endregion

        #region Lookups

        /// <summary>
        /// Each lookup property returns the stored dictionary itself, so any change made through
        /// one caller's reference is seen by every later caller.
        /// </summary>
        public static Dictionary<ACADVersion, string> ACADVersionLookup
        {
            get { return acadVersionNames; }
        }

        public static Dictionary<ACAObjectPreference, string> ACAObjectPreferenceLookup
        {
            get { return acaObjectPreferenceNames; }
        }

        public static Dictionary<AssemblyDetailViewOrientation, string> AssemblyDetailViewOrientationLookup
        {
            get { return assemblyDetailViewOrientationNames; }
        }

        public static Dictionary<ColorDepthType, string> ColorDepthTypeLookup
        {
            get { return colorDepthTypeNames; }
        }

        public static Dictionary<DWFImageQuality, string> DWFImageQualityLookup
        {
            get { return dwfImageQualityNames; }
        }

        public static Dictionary<ExportColorMode, string> ExportColorModeLookup
        {
            get { return exportColorModeNames; }
        }

        public static Dictionary<ExportPaperFormat, string> ExportPaperFormatLookup
        {
            get { return exportPaperFormatNames; }
        }

        public static Dictionary<ExportUnit, string> ExportUnitLookup
        {
            get { return exportUnitNames; }
        }

        public static Dictionary<IFCVersion, string> IFCVersionLookup
        {
            get { return ifcVersionNames; }
        }

        /// <summary>
        /// This is the only lookup keyed by string rather than by an enum value.
        /// </summary>
        public static Dictionary<string, string> LayerMappingLookup
        {
            get { return layerMappingNames; }
        }

        public static Dictionary<LineScaling, string> LineScalingLookup
        {
            get { return lineScalingNames; }
        }

        public static Dictionary<NavisworksCoordinates, string> NavisworksCoordinatesLookup
        {
            get { return navisworksCoordinatesNames; }
        }

        public static Dictionary<NavisworksParameters, string> NavisworksParametersLookup
        {
            get { return navisworksParameterNames; }
        }

        public static Dictionary<PageOrientationType, string> PageOrientationTypeLookup
        {
            get { return pageOrientationNames; }
        }

        public static Dictionary<PropOverrideMode, string> PropOverrideModeLookup
        {
            get { return propOverrideModeNames; }
        }

        public static Dictionary<RasterQualityType, string> RasterQualityTypeLookup
        {
            get { return rasterQualityNames; }
        }

        public static Dictionary<SolidGeometry, string> SolidGeometryLookup
        {
            get { return solidGeometryNames; }
        }

        public static Dictionary<TextTreatment, string> TextTreatmentLookup
        {
            get { return textTreatmentNames; }
        }

        public static Dictionary<ViewType, string> ViewTypeLookup
        {
            get { return viewTypeNames; }
        }

        #endregion

        #region PlanarFace

        /// <summary>
        /// Create a temporary planar face for connector coordinates.
        /// </summary>
        /// <param name="connector">Connector to generate a planar face.</param>
        /// <returns>PlanarFace of a temporary solid extruded from the connector profile, facing the connector direction.</returns>
        public static PlanarFace GetOriginPlanarFace(this Connector connector)
        {
            #region ConnectorPlanarFace

            // The connector's origin and its local Z axis set the plane of the profile and the
            // direction the returned face must point.
            XYZ cpOrigin = connector.Origin;
            XYZ cpNormal = connector.CoordinateSystem.BasisZ;

            // The arcs are built in this plane, so their angles are measured from the plane's own
            // X direction around the connector origin.
            Plane viewPlane = Plane.CreateByNormalAndOrigin(cpNormal, cpOrigin);

            List<Curve> boundaryCurves = new List<Curve>();

            ConnectorProfileType connectorProfileType = connector.Shape;
            switch (connectorProfileType)
            {
                case ConnectorProfileType.Round:
                    // The circle is built as two half arcs that meet at angles 0 and PI, so the
                    // loop is a chain of two curves that join end to end.
                    boundaryCurves.Add(Arc.Create(viewPlane, connector.Radius, 0, Math.PI));

                    boundaryCurves.Add(Arc.Create(viewPlane, connector.Radius, Math.PI, 2 * Math.PI));
                    break;

                case ConnectorProfileType.Rectangular:
                    // Half the width runs along BasisX and half the height along BasisY. For width
                    // 2 and height 1, the corners are (1,0.5), (1,-0.5), (-1,-0.5) and (-1,0.5) in
                    // the connector's local XY.
                    XYZ ra = (connector.Width / 2) * (connector.CoordinateSystem.BasisX);
                    XYZ rb = (connector.Height / 2) * (connector.CoordinateSystem.BasisY);

                    XYZ f1 = cpOrigin + ra + rb;
                    XYZ f2 = cpOrigin + ra - rb;
                    XYZ f3 = cpOrigin - ra - rb;
                    XYZ f4 = cpOrigin - ra + rb;

                    // The lines go f1 to f2 to f3 to f4 and back to f1, so each line starts where
                    // the last one ended, which CurveLoop.Create needs for a closed loop.
                    boundaryCurves.Add(Line.CreateBound(f1, f2));
                    boundaryCurves.Add(Line.CreateBound(f2, f3));
                    boundaryCurves.Add(Line.CreateBound(f3, f4));
                    boundaryCurves.Add(Line.CreateBound(f4, f1));
                    break;

                case ConnectorProfileType.Oval:
                    // Half the Height is passed as the radius along BasisY and half the Width as the
                    // radius along BasisX. As with the round case, the oval is made of two half curves that
                    // meet at 0 and PI.
                    boundaryCurves.Add(Ellipse.CreateCurve(cpOrigin, connector.Height / 2, connector.Width / 2,
                        connector.CoordinateSystem.BasisY, connector.CoordinateSystem.BasisX, 0, Math.PI));
                    boundaryCurves.Add(Ellipse.CreateCurve(cpOrigin, connector.Height / 2, connector.Width / 2,
                        connector.CoordinateSystem.BasisY, connector.CoordinateSystem.BasisX, Math.PI, 2 * Math.PI));
                    break;

                default:
                    // Any other profile type stops here, before any geometry is built.
                    throw new ArgumentOutOfRangeException(nameof(connector), "Connector profile type not implemented #" + connector.Shape);
            }

            // CurveLoop.Create needs the curves to be contiguous. Each case above adds its curves
            // in end-to-end order for that reason.
            CurveLoop curveLoop = CurveLoop.Create(boundaryCurves);

            var profileList = new List<CurveLoop>();
            profileList.Add(curveLoop);

            // The solid is extruded 1.0 away from the connector, against its normal. Its start cap
            // therefore lies in the connector plane with an outward normal equal to cpNormal, and
            // First picks that cap. First throws if no planar face matches.
            return GeometryCreationUtilities.CreateExtrusionGeometry(profileList, -cpNormal, 1.0)
                .Faces
                .OfType<PlanarFace>()
                .First(face => face.FaceNormal.IsAlmostEqualTo(cpNormal));

            #endregion
        }

        #endregion
    }
}
