namespace alleBex.Core.Revit.SelectionFilter.Forms
{
    /// <summary>
    /// An operation with its own id, the id of its tree node and the id of its parent operation.
    /// </summary>
    internal sealed class NodeIdMapping<T1, T2, T3, T4>
    {
        internal NodeIdMapping(T1 item1, T2 item2, T3 item3, T4 item4)
        {
            Item1 = item1;
            Item2 = item2;
            Item3 = item3;
            Item4 = item4;
        }

        internal T1 Item1 { get; }

        internal T2 Item2 { get; }

        internal T3 Item3 { get; }

        internal T4 Item4 { get; }
    }
}
