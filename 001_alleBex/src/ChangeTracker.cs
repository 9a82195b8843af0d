using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// Records which parameters the fabrication property refresh wrote again on an element it had
    /// already handled, keyed by element, until the refresh flushes the record at its end.
    /// </summary>
    internal static class ChangeTracker
    {
        internal static ChangedNameRegistry Changes { get; } = new ChangedNameRegistry();

        internal static string GetKey(Element element) => element.UniqueId;

        internal static void Flush() => Changes.Clear();
    }

    /// <summary>
    /// Parameter names by element key; reading a key that is not there yet adds an empty set.
    /// </summary>
    internal sealed class ChangedNameRegistry
    {
        private readonly Dictionary<string, HashSet<string>> names = new Dictionary<string, HashSet<string>>();

        internal HashSet<string> this[string key]
        {
            get
            {
                if (!names.TryGetValue(key, out HashSet<string> set))
                {
                    set = new HashSet<string>();
                    names.Add(key, set);
                }
                return set;
            }
        }

        internal int Count => names.Count;

        internal void Clear() => names.Clear();
    }
}
