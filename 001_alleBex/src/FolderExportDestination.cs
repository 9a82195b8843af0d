/*
 * Copies each generated export file into a folder the user picks. GetLocation asks for the folder,
 * and GetLocationDisplay flags a blank path. PublishFile fills in the project-name and
 * project-number tokens in the stored path from the document, then copies the file there under its
 * own name. Publish setup, teardown and view changes do nothing.
 */
using Autodesk.Revit.DB;
using DevExpress.XtraEditors;
using alleBex.Core.Localization;
using alleBex.Core.Revit.Utilities;
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DialogResult = System.Windows.Forms.DialogResult;
using View = Autodesk.Revit.DB.View;

namespace alleBex;

internal sealed class FolderExportDestination : IModelDataExportDestination
{
    /// <summary>
    /// These are localized once when the type is first used, and PublishFile matches them without
    /// regard to case.
    /// </summary>
    private static readonly string ProjectNumberToken = "#PROJECT_NUMBER#".Localize();
    private static readonly string ProjectNameToken = "#PROJECT_NAME#".Localize();

    public string Id => nameof(FolderExportDestination);

    public string Name => PersonalizableExportOptionsInfo.ModelDataSwitcherExporterName.Localize();

    public string GetLocation(IWin32Window owner, Document document, string existingLocation)
    {
        using var browser = new XtraFolderBrowserDialog();
        browser.SelectedPath = existingLocation;
        browser.Description = string.Format("Location ({0}/{1})".Localize(), ProjectNameToken, ProjectNumberToken);
        // If the dialog is cancelled, the previous location is kept as it was.
        if (browser.ShowDialog(owner) != DialogResult.OK) return existingLocation;
        return browser.SelectedPath;
    }

    public string GetLocationDisplay(Document document, string location, out string errorMessage)
    {
        // A null or whitespace-only path gets an error message, but the path is still returned
        // unchanged.
        errorMessage = string.IsNullOrWhiteSpace(location) ? "Empty path.".Localize() : null;
        return location;
    }

    public bool InitializePublish(Document document, string location, ref string message) => true;
    public void FinalizePublish(Document document, ref string message) { }

    public bool ModifiesViewForAllExporters => false;
    public ModelDataType ModelDataType => ModelDataType.File;
    public bool ModifyViewBeforeGeneration(Document document, View view, API.ModelDataExportFormat? exportFormat, ref string message) => false;
    public bool ModifyViewAfterPublish(Document document, View view, API.ModelDataExportFormat? exportFormat, ref string message) => false;

    public bool PublishFile(Document document, string uniqueId, string location, string file, ref string message)
    {
        // Naming conventions are removed before the tokens are replaced. For example,
        // "C:\Out\#PROJECT_NUMBER#" with project number 123 and file "x\a.ifc" ends up as
        // "C:\Out\123\a.ifc".
        location = Regex.Replace(location.RemoveNamingConventionsIn(document), ProjectNumberToken, document.GetProjectNumber(), RegexOptions.IgnoreCase);
        location = Regex.Replace(location, ProjectNameToken, document.GetProjectName(), RegexOptions.IgnoreCase);
        location = Path.Combine(location, Path.GetFileName(file));

        // The target folder is never created here, so a folder that does not exist ends the
        // publish with a message.
        if (!Directory.Exists(Path.GetDirectoryName(location)))
        {
            message = "Failure: Cannot find target directory path.".Localize();
            return false;
        }

        // Any existing file with that name is overwritten, and copy errors come back through
        // message instead of being thrown.
        try { File.Copy(file, location, overwrite: true); }
        catch (Exception ex)
        {
            message = ex.Message;
            return false;
        }

        return true;
    }
}
