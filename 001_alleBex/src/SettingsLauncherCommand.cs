/*
 * Revit external command that shows or hides a dockable pane hosting SettingsLauncherControl. It
 * sets RequiresGate and UsesTransactionGroup to true, so their effect is left to
 * ExternalCommandBase.
 */
using System.IO;

using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

using alleBex.Core.Revit.Settings;

namespace alleBex;

[Regeneration(RegenerationOption.Manual)]
[Transaction(TransactionMode.Manual)]
internal sealed class SettingsLauncherCommand : ExternalCommandBase
{
    internal static string? HelpLinkUrl { get; set; }

    protected override bool RequiresGate => true;

    protected override string ButtonText => StaticHolder234.Invoke();

    /// <summary>
    /// The display name combines a text with ColorizerSettingsKey.Value through Lahar.
    /// </summary>
    protected override string DisplayName => Lahar.Invoke(Slot002.Invoke(), ColorizerSettingsKey.Value);

    public override string HelpUrl => Slot062.Invoke();

    public override Stream? IconResource => ReflectionExtensions.OpenEmbeddedResource(IconResourceNames.Invoke(), "SettingsLauncher.Resources.settinglauncher.ico");

    protected override bool UsesTransactionGroup => true;

    protected override Result ExecuteCommand(
      ExternalCommandData commandData,
      ref string message,
      ElementSet elements)
    {
      // The toggle's own Result is passed straight back as the command result.
      return DockablePaneRegistry.TogglePane<SettingsLauncherControl>();
    }
}
