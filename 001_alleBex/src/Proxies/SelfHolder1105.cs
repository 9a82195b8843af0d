/*
 * Returns the DefaultOffset double from a GlobalUserSettingsDataBase instance.
 */
using alleBex.Core.Revit;

namespace alleBex
{
    internal static class SelfHolder1105
    {
        internal static double Invoke(GlobalUserSettingsDataBase settings) => settings.DefaultOffset;
    }
}
