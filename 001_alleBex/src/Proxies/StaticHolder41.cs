/*
 * Returns the static ImageLookup dictionary of ColorizerApplier, which maps strings to element
 * ids.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder41
    {
        internal static Dictionary<string, ElementId> Call() => ColorizerApplier.ImageLookup;
    }
}
