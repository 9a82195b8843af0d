/*
 * Reads RodEmbedClashCommand.GetRodEmbedFamilyNames, a setting that holds a function from a
 * document to a set of family names.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class HangerConfigurationIdsHook
    {
        internal static Setting<Func<Document, HashSet<string>>> Invoke() => RodEmbedClashCommand.GetRodEmbedFamilyNames;
    }
}
