/*
 * Records the exception as the Visual Basic runtime's current error through ProjectData.
 */
using System;
using Microsoft.VisualBasic.CompilerServices;

namespace alleBex
{
    internal static class Holder1106
    {
        internal static void Invoke(Exception exception) => ProjectData.SetProjectError(exception);
    }
}
