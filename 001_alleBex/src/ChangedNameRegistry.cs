using System.Collections.Generic;

namespace alleBex
{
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
