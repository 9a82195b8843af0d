namespace alleBex.Core.Revit.Reporting
{
    /// <summary>
    /// The ConduitSize measurement functions: values in the ConduitSize unit of the active document.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public abstract class ReportMeasurementConduitSizeFunctionBase : ReportMeasurementFunctionBase
    {
        protected ReportMeasurementConduitSizeFunctionBase() : base() { }

        protected override UnitCategory Unit => UnitCategory.ConduitSize;

        protected override string MeasurementName => "ConduitSize";
    }

    /// <summary>
    /// The Currency measurement functions: values in the Currency unit of the active document.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public abstract class ReportMeasurementCurrencyFunctionBase : ReportMeasurementFunctionBase
    {
        protected ReportMeasurementCurrencyFunctionBase() : base() { }

        protected override UnitCategory Unit => UnitCategory.Currency;

        protected override string MeasurementName => "Currency";
    }

    /// <summary>
    /// The DuctInsulationThickness measurement functions: values in the DuctInsulationThickness unit of the active document.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public abstract class ReportMeasurementDuctInsulationThicknessFunctionBase : ReportMeasurementFunctionBase
    {
        protected ReportMeasurementDuctInsulationThicknessFunctionBase() : base() { }

        protected override UnitCategory Unit => UnitCategory.DuctInsulationThickness;

        protected override string MeasurementName => "DuctInsulationThickness";
    }

    /// <summary>
    /// The DuctLiningThickness measurement functions: values in the DuctLiningThickness unit of the active document.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public abstract class ReportMeasurementDuctLiningThicknessFunctionBase : ReportMeasurementFunctionBase
    {
        protected ReportMeasurementDuctLiningThicknessFunctionBase() : base() { }

        protected override UnitCategory Unit => UnitCategory.DuctLiningThickness;

        protected override string MeasurementName => "DuctLiningThickness";
    }

    /// <summary>
    /// The DuctSize measurement functions: values in the DuctSize unit of the active document.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public abstract class ReportMeasurementDuctSizeFunctionBase : ReportMeasurementFunctionBase
    {
        protected ReportMeasurementDuctSizeFunctionBase() : base() { }

        protected override UnitCategory Unit => UnitCategory.DuctSize;

        protected override string MeasurementName => "DuctSize";
    }

    /// <summary>
    /// The ElectricalCurrent measurement functions: values in the ElectricalCurrent unit of the active document.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public abstract class ReportMeasurementElectricalCurrentFunctionBase : ReportMeasurementFunctionBase
    {
        protected ReportMeasurementElectricalCurrentFunctionBase() : base() { }

        protected override UnitCategory Unit => UnitCategory.ElectricalCurrent;

        protected override string MeasurementName => "ElectricalCurrent";
    }

    /// <summary>
    /// The ElectricalPower measurement functions: values in the ElectricalPower unit of the active document.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public abstract class ReportMeasurementElectricalPowerFunctionBase : ReportMeasurementFunctionBase
    {
        protected ReportMeasurementElectricalPowerFunctionBase() : base() { }

        protected override UnitCategory Unit => UnitCategory.ElectricalPower;

        protected override string MeasurementName => "ElectricalPower";
    }

    /// <summary>
    /// The HvacPressure measurement functions: values in the HvacPressure unit of the active document.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public abstract class ReportMeasurementHvacPressureFunctionBase : ReportMeasurementFunctionBase
    {
        protected ReportMeasurementHvacPressureFunctionBase() : base() { }

        protected override UnitCategory Unit => UnitCategory.HvacPressure;

        protected override string MeasurementName => "HvacPressure";
    }
}
