/*
 * Assigns the given delegate, which takes a document and returns a dialog result, to
 * OpenHangerFamiliesConfiguration.
 */
using System;
using System.Windows.Forms;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder10918
    {
        internal static void Invoke(Func<Document, DialogResult> value) => OpenHangerFamiliesConfigurationCommand.OpenHangerFamiliesConfiguration = value;
    }
}
