/*
 * Returns the static AddinApplication.DocumentParameterViewCache. It is keyed by string, and each
 * entry holds two arrays of ProfileKey to DataProfileDefinition pairs.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class SharedHolder1352
    {
        internal static Dictionary<string, (KeyValuePair<AddinApplication.ProfileKey, alleBex.Core.Revit.Integration.DataProfileDefinition>[], KeyValuePair<AddinApplication.ProfileKey, alleBex.Core.Revit.Integration.DataProfileDefinition>[])> Call() => AddinApplication.DocumentParameterViewCache;
    }
}
