/*
 * Revit external command that opens the project-parameters settings form for the active document.
 * Its caption, display name, help link and icon are supplied by overrides. The form is opened
 * through a static delegate that other code must assign, and it receives both the document and
 * this command instance.
 */
using System;
using System.IO;

using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace alleBex;

[Regeneration(RegenerationOption.Manual)]
[Transaction(TransactionMode.Manual)]
internal sealed class OpenSettingsFormCommand : ExternalCommandBase
{
    internal static string? HelpLinkUrl { get; set; }

    protected override string ButtonText => SingletonHolder0232.Invoke();

    protected override string DisplayName => StaticHolder63.Invoke();

    public override string HelpUrl => ProjectParametersHelpUrl.Invoke();

    public override Stream? IconResource => ReflectionExtensions.OpenEmbeddedResource(IconResourceNames.Invoke(), "ProjParamManager.Resources.parameters.ico");

    internal static Action<Document, OpenSettingsFormCommand>? OpenConfigurationForm { get; set; }

    protected override Result ExecuteCommand(
      ExternalCommandData commandData,
      ref string message,
      ElementSet elements)
    {
      Document doc = commandData.Application.ActiveUIDocument.Document;
      // The returned Result is read from ResourceData and does not depend on what the delegate
      // did.
      OpenConfigurationForm(doc, this);
      return (Result) ResourceData.ReadInt32(43464);
    }
}
