/*
 * Assigns two profile arrays to a tuple variable that the caller passes by reference.
 */
using System.Collections.Generic;
using alleBex.Core.Revit.Integration;

namespace alleBex
{
    internal static class CacheEntryKey
    {
        /// <summary>
        /// Afterwards the caller's tuple holds first and second, which replace both arrays it held
        /// before.
        /// </summary>
        internal static void Call(ref (KeyValuePair<AddinApplication.ProfileKey, DataProfileDefinition>[], KeyValuePair<AddinApplication.ProfileKey, DataProfileDefinition>[]) views, KeyValuePair<AddinApplication.ProfileKey, DataProfileDefinition>[] first, KeyValuePair<AddinApplication.ProfileKey, DataProfileDefinition>[] second) => views = (first, second);
    }
}
