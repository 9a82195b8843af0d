/*
 * Creates a new, empty dictionary keyed by string whose values pair two arrays of
 * ProfileKey-to-DataProfileDefinition entries; each call returns a fresh instance, so callers
 * never share it.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class Holder0765
    {
        internal static Dictionary<string, (KeyValuePair<AddinApplication.ProfileKey, alleBex.Core.Revit.Integration.DataProfileDefinition>[], KeyValuePair<AddinApplication.ProfileKey, alleBex.Core.Revit.Integration.DataProfileDefinition>[])> Call() => new Dictionary<string, (KeyValuePair<AddinApplication.ProfileKey, alleBex.Core.Revit.Integration.DataProfileDefinition>[], KeyValuePair<AddinApplication.ProfileKey, alleBex.Core.Revit.Integration.DataProfileDefinition>[])>();
    }
}
