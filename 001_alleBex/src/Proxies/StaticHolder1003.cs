/*
 * Returns the CarryOverValuesParameterNames string set held by a fabrication properties cache.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class StaticHolder1003
    {
        internal static HashSet<string> Invoke(FabricationPropertiesCache cache) => cache.CarryOverValuesParameterNames;
    }
}
