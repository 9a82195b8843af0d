using System.IO;
using System.Linq;
using alleBex.Core.Revit.FamilyBrowser;

namespace alleBex;

/// <summary>
/// Manual transaction mode means Revit opens no transaction for this command; changes to the model
/// need their own.
/// </summary>
[Autodesk.Revit.Attributes.Regeneration( Autodesk.Revit.Attributes.RegenerationOption.Manual )]
[Autodesk.Revit.Attributes.Transaction( Autodesk.Revit.Attributes.TransactionMode.Manual )]
internal class FamilyBrowserCommand : PromptCommand
{
    /// <summary>
    /// Gets the primary button text.
    /// </summary>
    protected override string ButtonText => "Family Browser";

    /// <summary>
    /// Gets the secondary button text.
    /// </summary>
    protected override string DisplayName => typeof(FamilyBrowserControl).Name;

    /// <summary>
    /// Null until assigned, and HelpUrl passes it on unchanged.
    /// </summary>
    internal static string? HelpLinkUrl { get; set; }

    /// <summary>
    /// Gets a URL to additional help information for the button.
    /// </summary>
    public override string HelpUrl => HelpLinkUrl;


    /// <summary>
    /// Provides an image to display on the toolbar for the button.
    /// </summary>
    public override Stream IconResource => ReflectionExtensions.OpenEmbeddedResource(
                                                                                     typeof(FamilyBrowserCommand).Assembly,
                                                                                     StringResource.ReadString( 32183 ) );

    /// <summary>
    /// Executes when the button is clicked.
    /// </summary>
    /// <param name="familyName">The name of the family to load.</param>
    /// <returns>The command execution result.</returns>
    protected override Autodesk.Revit.UI.Result RunCore(string familyName)
    {
        // Resets the panel grid before the lookup, so it happens even when no library matches.
        DockablePaneRegistry.GetPaneControl<FamilyBrowserControl>().ResetGridView();

        // Matches on LibraryName, not on a family name, and takes the first match only.
        var currentLibrary = FamilyContentLoader.LoadContentItems().FirstOrDefault( f => f.LibraryName == familyName );

        // An unknown name returns Failed without raising an error.
        if ( currentLibrary == null )

            return Autodesk.Revit.UI.Result.Failed;

        // LoadFamily is called on the control type, not on the pane instance fetched above.
        FamilyBrowserControl.LoadFamily( currentLibrary );

        return Autodesk.Revit.UI.Result.Succeeded;
    }
}
