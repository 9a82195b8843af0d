// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Autodesk.Revit.DB
{
    /// <summary>Converts between Revit's internal units (feet, radians, ...) and display units.</summary>
    public static class UnitUtils
    {
        public static double ConvertFromInternalUnits(double value, ForgeTypeId unitTypeId) => value * UnitTypeId.FactorOf(unitTypeId);

        public static double ConvertToInternalUnits(double value, ForgeTypeId unitTypeId) => value / UnitTypeId.FactorOf(unitTypeId);

        public static double ConvertFromInternalUnits(double value, DisplayUnitType displayUnit) => value * UnitTypeId.FactorOf(displayUnit);

        public static double ConvertToInternalUnits(double value, DisplayUnitType displayUnit) => value / UnitTypeId.FactorOf(displayUnit);
    }

    public static class UnitTypeId
    {
        // How many of the unit make one internal unit (a foot).
        private static readonly Dictionary<string, double> Factors = new Dictionary<string, double>
        {
            ["autodesk.unit.unit:millimeters-1.0.1"] = 304.8,
            ["autodesk.unit.unit:feet-1.0.1"] = 1.0,
            ["autodesk.unit.unit:squareFeet-1.0.1"] = 1.0,
            ["autodesk.unit.unit:cubicFeet-1.0.1"] = 1.0,
            ["autodesk.unit.unit:radians-1.0.1"] = 1.0,
            ["autodesk.unit.unit:general-1.0.1"] = 1.0,
        };

        public static ForgeTypeId Millimeters { get; } = new ForgeTypeId("autodesk.unit.unit:millimeters-1.0.1");

        public static ForgeTypeId Feet { get; } = new ForgeTypeId("autodesk.unit.unit:feet-1.0.1");

        public static ForgeTypeId SquareFeet { get; } = new ForgeTypeId("autodesk.unit.unit:squareFeet-1.0.1");

        public static ForgeTypeId CubicFeet { get; } = new ForgeTypeId("autodesk.unit.unit:cubicFeet-1.0.1");

        public static ForgeTypeId Radians { get; } = new ForgeTypeId("autodesk.unit.unit:radians-1.0.1");

        /// <summary>Values with no unit.</summary>
        public static ForgeTypeId General { get; } = new ForgeTypeId("autodesk.unit.unit:general-1.0.1");

        /// <summary>The internal unit of a spec: feet for lengths and sizes, square and cubic feet, radians for angles; no unit otherwise.</summary>
        internal static ForgeTypeId InternalUnitOf(ForgeTypeId specTypeId)
        {
            if (specTypeId == SpecTypeId.Length || specTypeId == SpecTypeId.PipeSize || specTypeId == SpecTypeId.DuctSize
                || specTypeId == SpecTypeId.CableTraySize || specTypeId == SpecTypeId.ConduitSize || specTypeId == SpecTypeId.PipeDimension
                || specTypeId == SpecTypeId.DuctInsulationThickness || specTypeId == SpecTypeId.DuctLiningThickness
                || specTypeId == SpecTypeId.PipeInsulationThickness || specTypeId == SpecTypeId.WireSize)
            {
                return Feet;
            }

            if (specTypeId == SpecTypeId.Area)
            {
                return SquareFeet;
            }

            if (specTypeId == SpecTypeId.Volume)
            {
                return CubicFeet;
            }

            return specTypeId == SpecTypeId.Angle || specTypeId == SpecTypeId.Rotation ? Radians : General;
        }

        /// <summary>How many of the unit make one internal unit.</summary>
        internal static double FactorOf(ForgeTypeId unitTypeId)
        {
            // Only the six units in Factors convert here; any other unit, such as inches or
            // meters, throws ArgumentException, while Revit converts those units too.
            if (unitTypeId == null || !Factors.TryGetValue(unitTypeId.TypeId, out double factor))
            {
                throw new Autodesk.Revit.Exceptions.ArgumentException("The stand-in knows no conversion for this unit.", nameof(unitTypeId));
            }

            return factor;
        }

        internal static double FactorOf(DisplayUnitType displayUnit)
        {
            // Only fractional inches converts here, at twelve per foot; any other display unit
            // throws, while Revit converts those too.
            switch (displayUnit)
            {
                case DisplayUnitType.DUT_FRACTIONAL_INCHES:
                    return 12.0;
                default:
                    throw new Autodesk.Revit.Exceptions.ArgumentException("The stand-in knows no conversion for this unit.", nameof(displayUnit));
            }
        }
    }

    /// <summary>
    /// The formats a document shows values in, by spec (Document.GetUnits). A spec whose format is not set,
    /// or is set to follow the default, is shown in its internal unit.
    /// </summary>
    public class Units
    {
        private readonly Dictionary<ForgeTypeId, ForgeTypeId> unitsBySpec = new Dictionary<ForgeTypeId, ForgeTypeId>();

        /// <summary>
        /// For a spec with no format set, Revit gives the document's own default format, which need
        /// not be the internal unit (millimeters in a metric project, for instance); this stub
        /// gives the internal unit.
        /// </summary>
        public FormatOptions GetFormatOptions(ForgeTypeId specTypeId) =>
            new FormatOptions(unitsBySpec.TryGetValue(specTypeId, out ForgeTypeId unit) ? unit : UnitTypeId.InternalUnitOf(specTypeId));

        public void SetFormatOptions(ForgeTypeId specTypeId, FormatOptions options)
        {
            if (options == null || options.UseDefault || options.GetUnitTypeId() == null)
            {
                unitsBySpec.Remove(specTypeId);
            }
            else
            {
                unitsBySpec[specTypeId] = options.GetUnitTypeId();
            }
        }
    }

    /// <summary>Writes and reads values as text in the units a document shows them in.</summary>
    public static class UnitFormatUtils
    {
        /// <summary>The value (in internal units) in the spec's display unit, as a plain number of the current culture (no grouping, up to eight decimals).</summary>
        public static string Format(Units units, ForgeTypeId specTypeId, double value, bool forEditing) =>
            UnitUtils.ConvertFromInternalUnits(value, units.GetFormatOptions(specTypeId).GetUnitTypeId()).ToString("0.########", CultureInfo.CurrentCulture);

        /// <summary>Reads a number of the current culture in the spec's display unit and gives it in internal units; false when the text is no number.</summary>
        public static bool TryParse(Units units, ForgeTypeId specTypeId, string stringToParse, out double value)
        {
            value = 0.0;
            // Text that carries a unit symbol, such as "12 mm", is no number here and gives false,
            // while Revit reads such text.
            if (stringToParse == null || !double.TryParse(stringToParse.Trim(), NumberStyles.Float, CultureInfo.CurrentCulture, out double shown))
            {
                return false;
            }

            value = UnitUtils.ConvertToInternalUnits(shown, units.GetFormatOptions(specTypeId).GetUnitTypeId());
            return true;
        }
    }

    public enum DisplayUnitType
    {
        DUT_UNDEFINED = -2,
        DUT_FRACTIONAL_INCHES = 1,
    }

    public static class SpecTypeId
    {
        public static ForgeTypeId AirFlow { get; } = new ForgeTypeId("autodesk.spec.aec:airFlow-1.0.0");

        public static ForgeTypeId Angle { get; } = new ForgeTypeId("autodesk.spec.aec:angle-1.0.0");

        public static ForgeTypeId Area { get; } = new ForgeTypeId("autodesk.spec.aec:area-1.0.0");

        public static ForgeTypeId CableTraySize { get; } = new ForgeTypeId("autodesk.spec.aec:cableTraySize-1.0.0");

        public static ForgeTypeId ConduitSize { get; } = new ForgeTypeId("autodesk.spec.aec:conduitSize-1.0.0");

        public static ForgeTypeId Currency { get; } = new ForgeTypeId("autodesk.spec.aec:currency-1.0.0");

        public static ForgeTypeId DuctInsulationThickness { get; } = new ForgeTypeId("autodesk.spec.aec:ductInsulationThickness-1.0.0");

        public static ForgeTypeId DuctLiningThickness { get; } = new ForgeTypeId("autodesk.spec.aec:ductLiningThickness-1.0.0");

        public static ForgeTypeId DuctSize { get; } = new ForgeTypeId("autodesk.spec.aec:ductSize-1.0.0");

        public static ForgeTypeId ElectricalCurrent { get; } = new ForgeTypeId("autodesk.spec.aec:electricalCurrent-1.0.0");

        public static ForgeTypeId ElectricalPower { get; } = new ForgeTypeId("autodesk.spec.aec:electricalPower-1.0.0");

        public static ForgeTypeId HvacPressure { get; } = new ForgeTypeId("autodesk.spec.aec:hvacPressure-1.0.0");

        public static ForgeTypeId Length { get; } = new ForgeTypeId("autodesk.spec.aec:length-1.0.0");

        public static ForgeTypeId Mass { get; } = new ForgeTypeId("autodesk.spec.aec:mass-1.0.0");

        public static ForgeTypeId MassDensity { get; } = new ForgeTypeId("autodesk.spec.aec:massDensity-1.0.0");

        public static ForgeTypeId Number { get; } = new ForgeTypeId("autodesk.spec.aec:number-1.0.0");

        public static ForgeTypeId PipeDimension { get; } = new ForgeTypeId("autodesk.spec.aec:pipeDimension-1.0.0");

        public static ForgeTypeId PipeInsulationThickness { get; } = new ForgeTypeId("autodesk.spec.aec:pipeInsulationThickness-1.0.0");

        public static ForgeTypeId PipePressure { get; } = new ForgeTypeId("autodesk.spec.aec:pipePressure-1.0.0");

        public static ForgeTypeId PipeSize { get; } = new ForgeTypeId("autodesk.spec.aec:pipeSize-1.0.0");

        public static ForgeTypeId Rotation { get; } = new ForgeTypeId("autodesk.spec.aec:rotation-1.0.0");

        public static ForgeTypeId Slope { get; } = new ForgeTypeId("autodesk.spec.aec:slope-1.0.0");

        public static ForgeTypeId Speed { get; } = new ForgeTypeId("autodesk.spec.aec:speed-1.0.0");

        public static ForgeTypeId Time { get; } = new ForgeTypeId("autodesk.spec.aec:time-1.0.0");

        public static ForgeTypeId Volume { get; } = new ForgeTypeId("autodesk.spec.aec:volume-1.0.0");

        public static ForgeTypeId Wattage { get; } = new ForgeTypeId("autodesk.spec.aec:wattage-1.0.0");

        public static ForgeTypeId WireSize { get; } = new ForgeTypeId("autodesk.spec.aec:wireSize-1.0.0");

        /// <summary>The whole-number specs.</summary>
        public static class Int
        {
            public static ForgeTypeId Integer { get; } = new ForgeTypeId("autodesk.spec:int64-2.0.0");
        }

        /// <summary>The yes/no specs.</summary>
        public static class Boolean
        {
            public static ForgeTypeId YesNo { get; } = new ForgeTypeId("autodesk.spec:bool-1.0.0");
        }

        /// <summary>The text specs.</summary>
        public static class String
        {
            public static ForgeTypeId Text { get; } = new ForgeTypeId("autodesk.spec:string-2.0.0");

            public static ForgeTypeId MultilineText { get; } = new ForgeTypeId("autodesk.spec.string:multilineText-2.0.0");

            public static ForgeTypeId Url { get; } = new ForgeTypeId("autodesk.spec.string:url-2.0.0");
        }
    }

    public enum BuiltInParameterGroup
    {
        INVALID = -1,
        PG_DATA = -5000001,
    }

    /// <summary>Labels made from the enum names: prefix dropped, words split ("OST_PipeCurves" gives "Pipe Curves").</summary>
    public static class LabelUtils
    {
        public static string GetLabelFor(BuiltInParameter builtInParameter) => Words(builtInParameter.ToString());

        public static string GetLabelFor(BuiltInParameterGroup builtInParameterGroup) => Words(builtInParameterGroup.ToString());

        public static string GetLabelFor(BuiltInCategory builtInCategory) => Words(builtInCategory.ToString());

        /// <summary>
        /// Revit's labels are its own localised names, not words made from the enum names; here
        /// PG_DATA gives "DATA", because no underscore is left once the prefix goes and no
        /// lower-case letter stands before an upper-case one.
        /// </summary>
        private static string Words(string name)
        {
            foreach (string prefix in new[] { "OST_", "PG_" })
            {
                if (name.StartsWith(prefix, StringComparison.Ordinal))
                {
                    name = name.Substring(prefix.Length);
                }
            }

            if (name.Contains("_"))
            {
                return CultureInfo.InvariantCulture.TextInfo.ToTitleCase(name.Replace('_', ' ').ToLowerInvariant());
            }

            string spaced = Regex.Replace(name, "(?<=[a-z0-9])(?=[A-Z])", " ");
            return spaced.Length > 0 ? char.ToUpperInvariant(spaced[0]) + spaced.Substring(1) : spaced;
        }
    }
}
