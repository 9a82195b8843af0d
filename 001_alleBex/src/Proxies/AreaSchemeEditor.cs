/*
 * Assigns the factory that ElementSelectionCommand.GetGenerateSpoolCommand holds for producing
 * spool commands.
 */
using System;

namespace alleBex
{
    internal static class AreaSchemeEditor
    {
        internal static void Invoke(Func<SpoolCommandBase> value) => ElementSelectionCommand.GetGenerateSpoolCommand = value;
    }
}
