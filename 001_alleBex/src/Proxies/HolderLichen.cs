/*
 * Exposes ConfigureSelectionCommand.GetConfigurationData as a Func from Document to
 * SelectionConfigurationDataBase; Get, Invoke and Create return the same method, so a caller can
 * run it later against any document.
 */
using System;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Settings;

namespace alleBex
{
    internal static class HolderLichen
    {
        internal static Func<Document, SelectionConfigurationDataBase> Get() => ConfigureSelectionCommand.GetConfigurationData;

        internal static Func<Document, SelectionConfigurationDataBase> Invoke() => ConfigureSelectionCommand.GetConfigurationData;

        internal static Func<Document, SelectionConfigurationDataBase> Create() => ConfigureSelectionCommand.GetConfigurationData;
    }
}
