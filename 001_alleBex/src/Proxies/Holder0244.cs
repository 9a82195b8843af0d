/*
 * Returns SheetSpoolCommand.GetAssignTemplateSetting as a Func<bool> without calling it.
 */
using System;

namespace alleBex
{
    internal static class Holder0244
    {
        internal static Func<bool> Invoke() => SheetSpoolCommand.GetAssignTemplateSetting;
    }
}
