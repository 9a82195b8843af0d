/*
 * Supplies DevExpress report expression functions: one empties the report-variable store kept on
 * SetReportVariableString, and a family converts measurements between numbers and Revit display
 * text. ReportMeasurementFunctionBase holds all conversion logic. Each intermediate base fixes a
 * UnitCategory and a measurement name, and each leaf class only picks the direction through
 * ConvertToDisplay. That one flag drives the function name, description, result type,
 * first-operand type check and which Revit helper Evaluate calls. Both helpers are called against
 * DocumentProvider.ActiveDocument.
 */
using System;
using System.Linq;
using DevExpress.XtraReports.Expressions;

namespace alleBex.Core.Revit.Reporting
{
    /// <summary>
    /// Takes no operands and clears the variable collection shared with SetReportVariableString, so
    /// later report-variable reads start from an empty store.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class ClearReportVariables : ReportCustomFunctionOperatorBase
    {
        public ClearReportVariables() : base() { }

        public override string FunctionCategory => "Set Report Variables";

        public override Type ResultType(params Type[] operands)
        {
            return typeof(int);
        }

        public override string Name => "ClearReportVariables";

        public override string Description => string.Format($"{Name}(): Clear all report variables");

        public override int MinOperandCount => 0;

        public override int MaxOperandCount => 0;

        /// <summary>
        /// Checks the count against MinOperandCount and MaxOperandCount, which are both zero here.
        /// </summary>
        public override bool IsValidOperandCount(int count) => NumericExtensions.IsBetween(count, MinOperandCount, MaxOperandCount, true);

        /// <summary>
        /// The count is read before Clear so the caller learns how many variables were removed.
        /// With three stored variables this returns 3 and leaves the collection empty; an already
        /// empty store returns 0.
        /// </summary>
        public override object Evaluate(params object[] operands)
        {
            var value = SetReportVariableString.ReportVariables.Count;
            SetReportVariableString.ReportVariables.Clear();
            return value;
        }
    }

    /// <summary>
    /// Shared logic for the measurement functions. Subclasses supply only the unit, the name
    /// fragment and the conversion direction.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public abstract class ReportMeasurementFunctionBase : ReportCustomFunctionOperatorBase
    {
        protected ReportMeasurementFunctionBase() : base() { }

        public override string FunctionCategory => "Measurement Functions";

        public override Type ResultType(params Type[] operands)
        {
            // Display mode is declared as text and value mode as a number, matching the direction
            // Evaluate converts in.
            return ConvertToDisplay ? typeof(string) : typeof(double);
        }

        /// <summary>
        /// Accepts exactly three operands, matching the value, unitCode, roundingExponent signature
        /// given in Description.
        /// </summary>
        public override bool IsValidOperandCount(int count)
        {
            return count == 3;
        }

        /// <summary>
        /// Only operand 0 is type-checked. In display mode it must be int, double, decimal or
        /// float, which Evaluate turns into a double. In value mode it must be a string to parse.
        /// Every other index passes with any type.
        /// </summary>
        public override bool IsValidOperandType(int operandIndex, int operandCount, Type type)
        {
            if (operandIndex == 0)
            {
                if (ConvertToDisplay)
                {
                    var operandType = type;
                    var validTypes = new Type[] { typeof(int), typeof(double), typeof(decimal), typeof(float) };
                    if (validTypes.Contains(operandType))
                    {
                        return true;
                    }
                }
                // Reached in display mode only when the type was not numeric, and that case falls
                // through to false.
                if (!ConvertToDisplay)
                {
                    return type == typeof(string);
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Set by each leaf class: true formats a number into display text, false parses text into
        /// a number.
        /// </summary>
        protected abstract bool ConvertToDisplay { get; }
        /// <summary>
        /// Unit category passed to the Revit conversion helpers; fixed by the per-measurement
        /// intermediate bases.
        /// </summary>
        protected abstract UnitCategory Unit { get; }
        /// <summary>
        /// Fragment that Name and Description are built from.
        /// </summary>
        protected abstract string MeasurementName { get; }

        public override int MaxOperandCount => 3;

        public override int MinOperandCount => 2;

        /// <summary>
        /// For Area this gives "GetMeasurementAreaV" in display mode and "GetMeasurementArea" in
        /// value mode, so the two leaves of a pair get distinct names.
        /// </summary>
        public override string Name => string.Concat("GetMeasurement", MeasurementName, ConvertToDisplay ? "V" : string.Empty);

        /// <summary>
        /// Placeholder {0} is "Set" or "Convert" and {1} is MeasurementName. For Angle, value mode
        /// reads "Angle(value, unitCode, roundingExponent): Convert Angle Value".
        /// </summary>
        public override string Description => ConvertToDisplay ? string.Format("{1}(value, unitCode, roundingExponent): {0} Report Variable (local)", "Set", MeasurementName) : string.Format("{1}(value, unitCode, roundingExponent): {0} {1} Value", "Convert", MeasurementName);

        public override object Evaluate(params object[] operands)
        {
            if (ConvertToDisplay)
            {
                return RevitExtensions2.FormatLength(Convert.ToDouble(operands[0]), DocumentProvider.ActiveDocument, Unit, true);
            }
            else
            {
                return RevitExtensions2.ParseLength(Convert.ToString(operands[0]), DocumentProvider.ActiveDocument, Unit);
            }
        }
    }

    /// <summary>
    /// Fixes the AirFlow unit category and name fragment and leaves the direction to the two leaves
    /// below.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public abstract class ReportMeasurementAirFlowFunctionBase : ReportMeasurementFunctionBase
    {
        protected ReportMeasurementAirFlowFunctionBase() : base() { }

        protected override UnitCategory Unit => UnitCategory.AirFlow;

        protected override string MeasurementName => "AirFlow";
    }

    /// <summary>
    /// Number-to-text leaf, named GetMeasurementAirFlowV.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class ReportMeasurementAirFlowFunctionDisplay : ReportMeasurementAirFlowFunctionBase
    {
        public ReportMeasurementAirFlowFunctionDisplay() : base() { }

        protected override bool ConvertToDisplay => true;
    }

    /// <summary>
    /// Text-to-number leaf, named GetMeasurementAirFlow.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class ReportMeasurementAirFlowFunctionValue : ReportMeasurementAirFlowFunctionBase
    {
        public ReportMeasurementAirFlowFunctionValue() : base() { }

        protected override bool ConvertToDisplay => false;        
    }

    /// <summary>
    /// Fixes the Angle unit category and name fragment for the pair below.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public abstract class ReportMeasurementAngleFunctionBase : ReportMeasurementFunctionBase
    {
        protected ReportMeasurementAngleFunctionBase() : base() { }

        protected override UnitCategory Unit => UnitCategory.Angle;

        protected override string MeasurementName => "Angle";
    }

    /// <summary>
    /// Number-to-text leaf, named GetMeasurementAngleV.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class ReportMeasurementAngleFunctionDisplay : ReportMeasurementAngleFunctionBase
    {
        public ReportMeasurementAngleFunctionDisplay() : base() { }

        protected override bool ConvertToDisplay => true;
    }

    /// <summary>
    /// Text-to-number leaf, named GetMeasurementAngle.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class ReportMeasurementAngleFunctionValue : ReportMeasurementAngleFunctionBase
    {
        public ReportMeasurementAngleFunctionValue() : base() { }

        protected override bool ConvertToDisplay => false;
    }

    /// <summary>
    /// Fixes the Area unit category and name fragment for the pair below.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public abstract class ReportMeasurementAreaFunctionBase : ReportMeasurementFunctionBase
    {
        protected ReportMeasurementAreaFunctionBase() : base() { }

        protected override UnitCategory Unit => UnitCategory.Area;

        protected override string MeasurementName => "Area";
    }

    /// <summary>
    /// Number-to-text leaf, named GetMeasurementAreaV.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class ReportMeasurementAreaFunctionDisplay : ReportMeasurementAreaFunctionBase
    {
        public ReportMeasurementAreaFunctionDisplay() : base() { }

        protected override bool ConvertToDisplay => true;
    }

    /// <summary>
    /// Text-to-number leaf, named GetMeasurementArea.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class ReportMeasurementAreaFunctionValue : ReportMeasurementAreaFunctionBase
    {
        public ReportMeasurementAreaFunctionValue() : base() { }

        protected override bool ConvertToDisplay => false;
    }

    /// <summary>
    /// Fixes the CableTraySize unit category and name fragment for the pair below.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public abstract class ReportMeasurementCableTraySizeFunctionBase : ReportMeasurementFunctionBase
    {
        protected ReportMeasurementCableTraySizeFunctionBase() : base() { }

        protected override UnitCategory Unit => UnitCategory.CableTraySize;

        protected override string MeasurementName => "CableTraySize";
    }

    /// <summary>
    /// Number-to-text leaf, named GetMeasurementCableTraySizeV.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class ReportMeasurementCableTraySizeFunctionDisplay : ReportMeasurementCableTraySizeFunctionBase
    {
        public ReportMeasurementCableTraySizeFunctionDisplay() : base() { }

        protected override bool ConvertToDisplay => true;
    }

    /// <summary>
    /// Text-to-number leaf, named GetMeasurementCableTraySize.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class ReportMeasurementCableTraySizeFunctionValue : ReportMeasurementCableTraySizeFunctionBase
    {
        public ReportMeasurementCableTraySizeFunctionValue() : base() { }

        protected override bool ConvertToDisplay => false;
    }

    /// <summary>
    /// Number-to-text leaf; its unit and name fragment come from
    /// ReportMeasurementConduitSizeFunctionBase.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class ReportMeasurementConduitSizeFunctionDisplay : ReportMeasurementConduitSizeFunctionBase
    {
        public ReportMeasurementConduitSizeFunctionDisplay() : base() { }

        protected override bool ConvertToDisplay => true;
    }

    /// <summary>
    /// Text-to-number partner of the class above, sharing the same base.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class ReportMeasurementConduitSizeFunctionValue : ReportMeasurementConduitSizeFunctionBase
    {
        public ReportMeasurementConduitSizeFunctionValue() : base() { }

        protected override bool ConvertToDisplay => false;
    }

    /// <summary>
    /// Number-to-text leaf; its unit and name fragment come from
    /// ReportMeasurementCurrencyFunctionBase.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class ReportMeasurementCurrencyFunctionDisplay : ReportMeasurementCurrencyFunctionBase
    {
        public ReportMeasurementCurrencyFunctionDisplay() : base() { }

        protected override bool ConvertToDisplay => true;
    }

    /// <summary>
    /// Text-to-number partner of the class above.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class ReportMeasurementCurrencyFunctionValue : ReportMeasurementCurrencyFunctionBase
    {
        public ReportMeasurementCurrencyFunctionValue() : base() { }

        protected override bool ConvertToDisplay => false;
    }

    /// <summary>
    /// Number-to-text leaf over ReportMeasurementDuctInsulationThicknessFunctionBase.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class ReportMeasurementDuctInsulationThicknessFunctionDisplay : ReportMeasurementDuctInsulationThicknessFunctionBase
    {
        public ReportMeasurementDuctInsulationThicknessFunctionDisplay() : base() { }

        protected override bool ConvertToDisplay => true;
    }

    /// <summary>
    /// Text-to-number partner of the class above.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class ReportMeasurementDuctInsulationThicknessFunctionValue : ReportMeasurementDuctInsulationThicknessFunctionBase
    {
        public ReportMeasurementDuctInsulationThicknessFunctionValue() : base() { }

        protected override bool ConvertToDisplay => false;
    }

    /// <summary>
    /// Number-to-text leaf over ReportMeasurementDuctLiningThicknessFunctionBase.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class ReportMeasurementDuctLiningThicknessFunctionDisplay : ReportMeasurementDuctLiningThicknessFunctionBase
    {
        public ReportMeasurementDuctLiningThicknessFunctionDisplay() : base() { }

        protected override bool ConvertToDisplay => true;
    }

    /// <summary>
    /// Text-to-number partner of the class above.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class ReportMeasurementDuctLiningThicknessFunctionValue : ReportMeasurementDuctLiningThicknessFunctionBase
    {
        public ReportMeasurementDuctLiningThicknessFunctionValue() : base() { }

        protected override bool ConvertToDisplay => false;
    }

    /// <summary>
    /// Number-to-text leaf over ReportMeasurementDuctSizeFunctionBase.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class ReportMeasurementDuctSizeFunctionDisplay : ReportMeasurementDuctSizeFunctionBase
    {
        public ReportMeasurementDuctSizeFunctionDisplay() : base() { }

        protected override bool ConvertToDisplay => true;
    }

    /// <summary>
    /// Text-to-number partner of the class above.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class ReportMeasurementDuctSizeFunctionValue : ReportMeasurementDuctSizeFunctionBase
    {
        public ReportMeasurementDuctSizeFunctionValue() : base() { }

        protected override bool ConvertToDisplay => false;
    }

    /// <summary>
    /// Number-to-text leaf over ReportMeasurementElectricalCurrentFunctionBase.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class ReportMeasurementElectricalCurrentFunctionDisplay : ReportMeasurementElectricalCurrentFunctionBase
    {
        public ReportMeasurementElectricalCurrentFunctionDisplay() : base() { }

        protected override bool ConvertToDisplay => true;
    }

    /// <summary>
    /// Text-to-number partner of the class above. Its generated Name comes from the base's
    /// MeasurementName, not from this class name.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class ReportMeasuremenElectricalCurrentFunctionValue : ReportMeasurementElectricalCurrentFunctionBase
    {
        public ReportMeasuremenElectricalCurrentFunctionValue() : base() { }

        protected override bool ConvertToDisplay => false;
    }

    /// <summary>
    /// Number-to-text leaf over ReportMeasurementElectricalPowerFunctionBase.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class ReportMeasurementElectricalPowerFunctionDisplay : ReportMeasurementElectricalPowerFunctionBase
    {
        public ReportMeasurementElectricalPowerFunctionDisplay() : base() { }

        protected override bool ConvertToDisplay => true;
    }

    /// <summary>
    /// Text-to-number partner of the class above.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class ReportMeasurementElectricalPowerFunctionValue : ReportMeasurementElectricalPowerFunctionBase
    {
        public ReportMeasurementElectricalPowerFunctionValue() : base() { }

        protected override bool ConvertToDisplay => false;
    }

    /// <summary>
    /// Number-to-text leaf over ReportMeasurementHvacPressureFunctionBase.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class ReportMeasurementHvacPressureFunctionDisplay : ReportMeasurementHvacPressureFunctionBase
    {
        public ReportMeasurementHvacPressureFunctionDisplay() : base() { }

        protected override bool ConvertToDisplay => true;
    }
}
