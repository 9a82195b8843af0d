namespace alleBex.Core.Revit.Integration
{
    public partial class DataProfileFieldDefinition
    {
        /// <summary>
        /// The name of the model parameter the field stands for: its parameter name, or its
        /// column name when it names no parameter.
        /// </summary>
        internal string GetBestActualName()
        {
            return !StringExtensions.IsNullOrEmpty(ParameterName) ? ParameterName : ColumnName;
        }
    }
}
