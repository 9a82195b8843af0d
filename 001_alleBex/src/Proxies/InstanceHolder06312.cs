/*
 * Returns the UpdaterStates remembered data held by a GlobalUserSettingsDataBase instance.
 */
using alleBex.Core.Revit;
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class InstanceHolder06312
    {
        internal static UpdaterStatesRememberedData Invoke(GlobalUserSettingsDataBase settings) => settings.UpdaterStates;
    }
}
