/*
 * Replaces the static callback that opens the settings configuration form, and the callback
 * receives the document and the command.
 */
using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder1274
    {
        internal static void Invoke(Action<Document, OpenSettingsFormCommand> value) => OpenSettingsFormCommand.OpenConfigurationForm = value;
    }
}
