/*
 * Replaces ConfigureSelectionCommand.OpenConfigurationForm with a delegate that takes a Revit
 * document and returns a DialogResult.
 */
using System;
using System.Windows.Forms;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder11211
    {
        internal static void Invoke(Func<Document, DialogResult> value) => ConfigureSelectionCommand.OpenConfigurationForm = value;
    }
}
