namespace alleBex.Mechanical.Revit.PropertiesPanel
{
    /// <summary>
    /// The properties grid's page of the parameters whose values carry over.
    /// </summary>
    internal static class CarryOverParameterValuesGridPage
    {
        /// <summary>
        /// The row text of the task: {0} is the task's name, {1} the parameter or change.
        /// </summary>
        internal const string CARRY_OVER_ROW_OBJECT_TEXT = "{0}: {1}";
    }
}
