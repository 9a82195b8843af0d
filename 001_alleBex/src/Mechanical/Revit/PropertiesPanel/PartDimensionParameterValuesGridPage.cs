namespace alleBex.Mechanical.Revit.PropertiesPanel
{
    /// <summary>
    /// The properties grid's page of a fabrication part's dimension values.
    /// </summary>
    internal static class PartDimensionParameterValuesGridPage
    {
        /// <summary>
        /// The row text of the task: {0} is the task's name, {1} the parameter or change.
        /// </summary>
        internal const string DIMENSIONAL_PARAM_VALUE_TEXT = "{0}: {1}";
    }
}
