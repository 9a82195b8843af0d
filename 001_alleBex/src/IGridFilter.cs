/*
 * Defines a filter contract: a grid column, value-label lookup pairs, and a per-value match test.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal interface IGridFilter<TValue>
    {
        DevExpress.XtraGrid.Columns.GridColumn Column { get; }
        KeyValuePair<TValue, string>[] LookupPairs { get; }
        bool Matches(TValue value);
    }
}
