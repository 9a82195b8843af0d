/*
 * Extension methods that classify Revit elements by geometry and type: the slope between a
 * connector pair, the straight centerline, whether segment routing rules exist, and the family
 * part type. GetSlope is the core, and IsSloped, HasSlope and IsHorizontal all build on its
 * result. The shared HorizontalSlopeTolerance setting serves two roles: it is the near-zero
 * run-length tolerance inside GetSlope and the threshold in IsHorizontal.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Plumbing;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.DB.Structure;
using System;
using System.Collections.Generic;

namespace alleBex
{
    internal static partial class RevitExtensions2
    {
        // Horizontal Slope Thresold
        public static double HorizontalSlopeTolerance
        {
            // Reads and writes the shared defaultScale field, so a change here affects GetSlope
            // and IsHorizontal for every caller.
            get { return defaultScale; }
            set { defaultScale = value; }
        }
        /// <summary>
        /// Both values are rounded to four places before comparing, so the default tolerance
        /// becomes 0.0208 and a slope of 0.02084 does not count as sloped. Elements without a
        /// connector pair get slope 0 and return false.
        /// </summary>
        public static bool IsSloped(this Element element, double tolerance = 0.020833333333333332)
        {
            // check element
            if (element != null && IsFabricatedOrAccessory(element))
            {
                // compare rounded slope with rounded tolerance
                return Math.Round(Math.Abs(GetSlope(element)), 4) > Math.Round(tolerance, 4);
            }
            // return false
            return false;
        }
        public static Line GetLine(this Element elm)
        {
            // check curve for line
            LocationCurve curve = (elm != null) ? elm.Location as LocationCurve : null;
            if (curve != null)
            {
                // curve to line
                Line centerLine = curve.Curve as Line;
                // A straight location curve is returned as is, still bounded.
                if (centerLine != null) return centerLine;
                // convert to line
                IList<XYZ> xyzPointList = curve.Curve.Tessellate();
                // check condition
                if (xyzPointList.Count == 2)
                {
                    // Other curves qualify only when tessellation yields exactly two points. The
                    // result is then unbound, passing through the first point and pointing toward
                    // the second.
                    return Line.CreateUnbound(xyzPointList[0], xyzPointList[1].Subtract(xyzPointList[0]));
                }
            }
            // return default value
            return null;
        }
        public static bool HasRoutingPreferences(this Element elm)
        {
            // element
            var elmType = (elm != null) ? elm.GetElementType() as MEPCurveType : null;
            // validation
            if (elmType == null) return false;
            // number of rules
            int? ruleCount = elmType.RoutingPreferenceManager?.GetNumberOfRules(RoutingPreferenceRuleGroupType.Segments);
            // return condition
            return ruleCount.HasValue ? ruleCount.Value > 0 : false;
        }
        public static PartType GetPartType(this Element element)
        {
            var instance = element as FamilyInstance;
            if (instance != null)
            {
                var symbol = instance.Symbol;
                // The part type is read as an integer parameter from the family, not the instance,
                // and cast directly to PartType.
                var param = symbol?.Family?.get_Parameter(BuiltInParameter.FAMILY_CONTENT_PART_TYPE);
                if (param != null && param.HasValue)
                {
                    return (PartType)param.AsInteger();
                }
            }
            return PartType.Undefined;
        }
        public static double GetSlope(this Element element, View view = null)
        {
            // variables
            View localView = view;
            // Without a view argument, connectors are looked up in
            // ColorizerSettingsKey.ActiveView.
            if (view == null) localView = ColorizerSettingsKey.ActiveView;
            Connector startConnector, endConnector;
            // get connectors
            if (TryGetConnectorPair(element, out startConnector, out endConnector, localView) == false) return 0.0;
            // get horizontal distance
            var groundDistance = startConnector.Origin.DistanceTo(WithZ(endConnector.Origin, startConnector.Origin.Z));
            var startElevation = startConnector.Origin.Z;
            var endElevation = endConnector.Origin.Z;
            // check horizontal distance
            if (NumericExtensions.IsAlmostEqual(groundDistance, 0.0, HorizontalSlopeTolerance) == false)
            {
                //calculation
                var slope = (endElevation - startElevation) / groundDistance;
                // retrun calculated value
                return Math.Abs(slope);
            }
            // return default
            return double.MaxValue;
        }
        public static bool HasSlope(this Element element, View view = null)
        {
            // check slope
            return JadeFerry.IsNonZero(GetSlope(element, view));
        }
        /// <summary>
        /// Elements with no connector pair report slope 0 and so count as horizontal, while
        /// vertical ones report double.MaxValue and do not.
        /// </summary>
        public static bool IsHorizontal(this Element element, View view = null)
        {
            // compare slope
            return GetSlope(element, view) < HorizontalSlopeTolerance;
        }
    }
}
