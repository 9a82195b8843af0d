using Microsoft.VisualBasic.CompilerServices;

namespace alleBex
{
    /// <summary>
    /// One late-bound worksheet range as a search or lookup returned it. A search that finds
    /// nothing gives a cell without a range, which counts as empty. Two cells are the same when
    /// their ranges have the same address.
    /// </summary>
    internal sealed class GridCell
    {
        internal GridCell(object value)
        {
            Value = value;
        }

        public object Value { get; }

        public bool IsEmpty => Value == null;

        public string Address => IsEmpty ? null : Conversions.ToString(NewLateBinding.LateGet(Value, null, "Address", new object[0], null, null, null));

        public bool IsSameCell(GridCell other) => other != null && !IsEmpty && !other.IsEmpty && Address == other.Address;
    }
}
