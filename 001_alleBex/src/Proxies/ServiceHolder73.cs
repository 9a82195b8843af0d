/*
 * Returns the static ApplicationBase.ThemeName setting object, typed as Setting<string>.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class ServiceHolder73
    {
        internal static Setting<string> Invoke() => ApplicationBase.ThemeName;
    }
}
