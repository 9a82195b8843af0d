using System.Collections.Generic;

namespace alleBex.Core.Windows
{
    /// <summary>
    /// The items offered by a list or combo box, in the order given.
    /// </summary>
    internal sealed class ItemList<T> : List<T>
    {
        internal ItemList(IEnumerable<T> items)
            : base(items)
        {
        }
    }
}
