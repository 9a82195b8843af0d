using System;
using System.Collections.Generic;
using alleBex.Core.Revit.Integration;

namespace alleBex
{
    internal static class DataProfileEntryHolder
    {
        // No entries: the product fills only the first set of parameter views.
        internal static KeyValuePair<AddinApplication.ProfileKey, DataProfileDefinition>[] DataProfileEntrySlot => Array.Empty<KeyValuePair<AddinApplication.ProfileKey, DataProfileDefinition>>();
    }
}
