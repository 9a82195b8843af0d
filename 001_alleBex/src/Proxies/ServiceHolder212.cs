/*
 * Assigns the given document-to-configuration delegate to
 * ConfigureSelectionCommand.GetConfigurationData, replacing any earlier delegate.
 */
using System;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Settings;

namespace alleBex
{
    internal static class ServiceHolder212
    {
        internal static void Invoke(Func<Document, SelectionConfigurationDataBase> value) => ConfigureSelectionCommand.GetConfigurationData = value;
    }
}
