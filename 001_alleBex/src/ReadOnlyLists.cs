using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace alleBex
{
    /// <summary>
    /// A read-only view of a list of ids (RevitExtensions2.GetElementIds and the like): callers
    /// can read and enumerate it but not change it.
    /// </summary>
    internal sealed class ReadOnlyArray<T> : ReadOnlyCollection<T>
    {
        public ReadOnlyArray(IList<T> items)
            : base(items)
        {
        }
    }

    /// <summary>
    /// A read-only view of a list of elements (RevitExtensions2.GetChangedElements).
    /// </summary>
    internal sealed class ReadOnlyElementList<T> : ReadOnlyCollection<T>
    {
        public ReadOnlyElementList(IList<T> items)
            : base(items)
        {
        }
    }
}
