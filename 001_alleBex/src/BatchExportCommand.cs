/*
 * Copies every model file found under a user-chosen source folder into a different target folder,
 * keeping each file's path relative to the source. The active document must be saved and
 * unmodified, because it is reopened between exports. Files from the first search decide whether
 * there is anything to do, and files of two further extensions are added afterwards. The target
 * dialog repeats until the chosen folder differs from the source. A progress dialog then walks the
 * files in full-path order: files ending in one resource suffix are opened in Revit and saved to
 * the target, and all other files are copied byte for byte.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using DevExpress.XtraEditors;
using alleBex.Core.Revit.UI.Forms;

namespace alleBex
{
[Transaction(TransactionMode.Manual)]
[Regeneration(RegenerationOption.Manual)]
internal sealed class BatchExportCommand : ExternalCommandBase
{
  internal static string HelpLinkUrl { get; set; }
  protected override string ButtonText { get { return SingletonHolder0833.Get(); } }
  protected override string DisplayName { get { return string.Format(Holder0485.Get(), SingletonHolder126.Get()); } }
  public override string HelpUrl { get { return OmicronCell.Get(); } }
  public override System.IO.Stream IconResource { get { return ReflectionExtensions.OpenEmbeddedResource(Assembly.GetExecutingAssembly(), StringResource.ReadString(80139)); } }
  protected override System.Type CommandType { get { return System.Type.GetTypeFromHandle(OpaqueTypeHandleB.GetTypeHandle()); } }
  protected override bool UsesTransactionGroup { get { return false; } }

  /// <summary>
  /// Pairs a file's absolute path with its path below the source folder, so the same relative path
  /// can be rebuilt under the target folder.
  /// </summary>
  private sealed class ModelFile
  {
    public ModelFile(string aFileFullPath, string aBaseDirPath)
    {
      FullPath = aFileFullPath;
      // The trailing separator is trimmed from the base first, so the relative path keeps its
      // leading separator, and the concatenation with the target folder in the export loop relies
      // on that separator.
      RelativePath = StringExtensions.ReplaceAll(aFileFullPath, aBaseDirPath.TrimEnd(Path.DirectorySeparatorChar), "");
    }
    internal string FullPath { get; }
    internal string RelativePath { get; }
    internal bool IsFamilyFile => FullPath.EndsWith(StringResource.ReadString(4485), (StringComparison)ResourceData.ReadInt32(100436));
  }

  protected
  override Result ExecuteCommand(ExternalCommandData commandData, ref string infoMessage, ElementSet elements)
  {
    // Declared outside the loop so that, after a rejected choice, the next target dialog opens at
    // the folder just picked.
    string targetDir = string.Empty;
    Document aCoordinationModel = commandData.Application.ActiveUIDocument.Document;

    // An empty PathName means the document has never been saved. That path is needed later to
    // reactivate the document after each family export.
    if (string.IsNullOrEmpty(aCoordinationModel.PathName) || aCoordinationModel.IsModified)
    {
      Dialogs.ShowWarning(WarningMessageHolder.Get(), StringHolder.Text);
      return (Result)ResourceData.ReadInt32(14528);
    }

    DevExpress.XtraEditors.XtraFolderBrowserDialog xtraFBD = new XtraFolderBrowserDialog
    {
      Description = string.Format(Jasper.Get(), SingletonHolder126.Get())
    };

    XtraFolderBrowserDialog win = ControlExtensions.ApplyDialogDefaults(xtraFBD, null, StringHolder.Text);
    try
    {
      if ((int)win.ShowDialog(ColorizerSettingsKey.OwnerWindow) != ResourceData.ReadInt32(14532))
        return (Result)ResourceData.ReadInt32(14536);

      string sourceDir = win.SelectedPath;
      List<ModelFile> models = Directory.EnumerateFiles(sourceDir, StringResource.ReadString(80196), (SearchOption)ResourceData.ReadInt32(14540))
        .Select(path => new ModelFile(path, sourceDir))
        .ToList();
      // Only the first search counts here. Files of the two extensions added below cannot stop the
      // command from ending with this notice.
      if (!models.Any())
      {
        Dialogs.ShowNotice(SingletonHolder0552.Get(), StringHolder.Text);
        return (Result)ResourceData.ReadInt32(14544);
      }

      string[] extensions = { StringResource.ReadString(80207), StringResource.ReadString(80214) };
      foreach (string pattern in extensions.Select(ext => string.Concat(StringResource.ReadString(376246), ext.ToLower())))
      {
        models.AddRange(Directory.EnumerateFiles(sourceDir, pattern, (SearchOption)ResourceData.ReadInt32(100440))
          .Select(path => new ModelFile(path, sourceDir)));
      }

      while (true)
      {
        XtraFolderBrowserDialog targetFBD = new XtraFolderBrowserDialog
        {
          Description = string.Format(InstanceHolder01913.Get(), SingletonHolder126.Get(), string.Join(StringResource.ReadString(1354), extensions)),
          SelectedPath = targetDir
        };
        XtraFolderBrowserDialog targetWin = ControlExtensions.ApplyDialogDefaults(targetFBD, null, StringHolder.Text);
        try
        {
          if ((int)targetWin.ShowDialog(ColorizerSettingsKey.OwnerWindow) != ResourceData.ReadInt32(14560))
            return (Result)ResourceData.ReadInt32(14564);

          targetDir = targetWin.SelectedPath;
          // Both paths are normalized, so "C:\Out" and "c:\out\" both become "c:\out\" and count
          // as the same folder.
          if (!string.Equals(NormalizeFolderPath(targetDir), NormalizeFolderPath(sourceDir)))
            break;

          Dialogs.ShowError(string.Format(SharedHolder752.Get(), sourceDir, targetDir), StringHolder.Text);
        }
        finally
        {
          if (targetWin != null)
            targetWin.Dispose();
        }
      }

      SaveAsOptions saveOptions = new SaveAsOptions
      {
        OverwriteExistingFile = ResourceData.ReadInt32(14568) != 0
      };

      new ProgressTrackerDialog()
        .SetOwner(ColorizerSettingsKey.OwnerWindow)
        .SetTitle(CommandName)
        .SetProgressValue(models.Count)
        .Run(delegate (ProgressTrackerDialog obj)
        {
          int counterCurrentModel = 0;

          // The index is reported before it is incremented, so the first file shows progress 0 out
          // of models.Count.
          foreach (ModelFile model in models.OrderBy(m => m.FullPath))
          {
            obj.ReportProgress(counterCurrentModel++, model.RelativePath);
            string targetPath = string.Concat(targetDir, model.RelativePath);
            StaticHolder91.Get().LogInfo(string.Concat(StringResource.ReadString(376251), model.FullPath, StringResource.ReadString(376276), targetPath));
            Directory.CreateDirectory(Path.GetDirectoryName(targetPath));

            if (model.IsFamilyFile)
            {
              UIDocument modelUiDocument = commandData.Application.OpenAndActivateDocument(model.FullPath);
              modelUiDocument.Document.SaveAs(targetPath, saveOptions);
              // The starting document is made active again before the exported one is closed,
              // because the Revit API cannot close the active document.
              commandData.Application.OpenAndActivateDocument(aCoordinationModel.PathName);
              modelUiDocument.SaveAndClose();
            }
            else
            {
              File.Copy(model.FullPath, targetPath, ResourceData.ReadInt32(100452) != 0);
            }
          }
        });

      return (Result)ResourceData.ReadInt32(14572);
    }
    finally
    {
      if (win != null)
        win.Dispose();
    }
  }

  /// <summary>
  /// Lowercases the path and appends a separator if it has none, so equality comparisons ignore
  /// letter case and a trailing separator. No other path resolution is done.
  /// </summary>
  internal static string NormalizeFolderPath(string folderPath)
  {
    string normalized = folderPath.ToLower();
    string separator = folderPath.EndsWith(Path.DirectorySeparatorChar.ToString())
      ? ""
      : Path.DirectorySeparatorChar.ToString();
    return string.Concat(normalized, separator);
  }
}
}
