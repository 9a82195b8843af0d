/*
 * Revit external command that opens a selection-configuration form for the active document. The
 * caption, help link and icon come from overrides of ExternalCommandBase. The actual work is done
 * by static delegates, which other code must assign before the command runs.
 */
using System;
using System.IO;
using System.Windows.Forms;

using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

using alleBex.Core.Revit.Settings;

namespace alleBex;

[Regeneration(RegenerationOption.Manual)]
[Transaction(TransactionMode.Manual)]
internal sealed class ConfigureSelectionCommand : ExternalCommandBase
{
    internal static string? HelpLinkUrl { get; set; }

    protected override string ButtonText => InstanceHolder11312.Invoke();

    public override string HelpUrl => Holder553.Invoke();

    public override Stream? IconResource => ReflectionExtensions.OpenEmbeddedResource(IconResourceNames.Invoke(), "MechanicalSettingsManager.Resources.selection-configuration.ico");

    internal static Func<Document, DialogResult>? OpenConfigurationForm { get; set; }

    internal static Func<Document, SelectionConfigurationDataBase>? GetConfigurationData { get; set; }

    internal static Func<SelectionConfigurationDataBase>? GetDefaultConfigurationData { get; set; }

    protected override Result ExecuteCommand(
      ExternalCommandData commandData,
      ref string message,
      ElementSet elements)
    {
      Document doc = commandData.Application.ActiveUIDocument.Document;
      // The DialogResult is discarded, so the Result returned below is the same however the form
      // was closed.
      OpenConfigurationForm(doc);
      return (Result) ResourceData.ReadInt32(43436);
    }
}
