using System.ComponentModel;

namespace alleBex.Core.Revit.SelectionFilter
{
    /// <summary>
    /// Turns an operation type into the text shown in the designer's And/Or column.
    /// </summary>
    internal sealed class SelectionFilterOperationTypeConverter : EnumConverter
    {
        internal static SelectionFilterOperationTypeConverter Default { get; } = new SelectionFilterOperationTypeConverter();

        public SelectionFilterOperationTypeConverter()
            : base(typeof(SelectionFilterOperationType))
        {
        }
    }
}
