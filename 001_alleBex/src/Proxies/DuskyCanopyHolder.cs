/*
 * Returns the result of GlobalUserSettingsDataBase.Get() under five names.
 */
using alleBex.Core.Revit;

namespace alleBex
{
    internal static class DuskyCanopyHolder
    {
        /// <summary>
        /// None of the five adds anything to the call, so each gives whatever
        /// GlobalUserSettingsDataBase.Get() gives at that moment.
        /// </summary>
        internal static GlobalUserSettingsDataBase Call() => GlobalUserSettingsDataBase.Get();

        internal static GlobalUserSettingsDataBase Get() => GlobalUserSettingsDataBase.Get();

        internal static GlobalUserSettingsDataBase GetInstance() => GlobalUserSettingsDataBase.Get();

        internal static GlobalUserSettingsDataBase GetValue() => GlobalUserSettingsDataBase.Get();

        internal static GlobalUserSettingsDataBase Invoke() => GlobalUserSettingsDataBase.Get();
    }
}
