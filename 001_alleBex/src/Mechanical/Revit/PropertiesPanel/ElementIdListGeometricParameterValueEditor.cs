namespace alleBex.Mechanical.Revit.PropertiesPanel
{
    /// <summary>
    /// The properties grid's editor of a connector value set on a list of fabrication parts.
    /// </summary>
    internal static class ElementIdListGeometricParameterValueEditor
    {
        /// <summary>
        /// The row text of the task: {0} is the task's name, {1} the parameter or change.
        /// </summary>
        internal const string UPDATING_PARAM_VALUE_TEXT = "{0}: {1}";
    }
}
