/*
 * Installs the factory ConfigureSelectionCommand uses for default selection configuration data,
 * replacing any earlier one.
 */
using System;
using alleBex.Core.Revit.Settings;

namespace alleBex
{
    internal static class DefaultSelectionConfigurationHook
    {
        internal static void Invoke(Func<SelectionConfigurationDataBase> value) => ConfigureSelectionCommand.GetDefaultConfigurationData = value;
    }
}
