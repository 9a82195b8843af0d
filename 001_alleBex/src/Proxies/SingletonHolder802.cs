/*
 * Returns the SmallSettingsIcon stream from RibbonExtensions.
 */
using System.IO;

namespace alleBex
{
    internal static class SingletonHolder802
    {
        internal static Stream Invoke() => RibbonExtensions.SmallSettingsIcon;
    }
}
