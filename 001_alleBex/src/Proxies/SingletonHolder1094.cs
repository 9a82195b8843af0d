/*
 * Returns the string-to-flag dictionary that a fabrication properties cache keeps as
 * ProcessFabParameterLookup.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class SingletonHolder1094
    {
        internal static Dictionary<string, bool> Invoke(FabricationPropertiesCache cache) => cache.ProcessFabParameterLookup;
    }
}
