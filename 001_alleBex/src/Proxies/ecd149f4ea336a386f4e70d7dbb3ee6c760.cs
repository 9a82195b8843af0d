using System.Collections.Generic;

namespace alleBex
{
    internal static class ecd149f4ea336a386f4e70d7dbb3ee6c760
    {
        internal static string GetValue(Dictionary<string, string> names, string key) => names[key];
    }
}
