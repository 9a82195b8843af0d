/*
 * Sets a static boolean flag on the application base class.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class InstanceHolder1204
    {
        internal static void Invoke(bool value) => ApplicationBase.Flag53004 = value;
    }
}
