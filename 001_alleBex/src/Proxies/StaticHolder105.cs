/*
 * Assigns the bool-returning delegate stored in SheetSpoolCommand.GetAssignTemplateSetting.
 */
using System;

namespace alleBex
{
    internal static class StaticHolder105
    {
        internal static void Invoke(Func<bool> value) => SheetSpoolCommand.GetAssignTemplateSetting = value;
    }
}
