/*
 * Clears the Visual Basic runtime error state with ProjectData.ClearProjectError.
 */
using Microsoft.VisualBasic.CompilerServices;

namespace alleBex
{
    internal static class ServiceHolder29
    {
        internal static void Invoke() => ProjectData.ClearProjectError();
    }
}
