/*
 * Renames a batch of spools, or a batch of prefab packages, inside one Revit transaction, with
 * SelectSource choosing which of the two collections is used. ExecuteRename asks the algorithm for
 * new names through BuildRenameData, stops on bad names, and collects existing names outside the
 * selection that the new names would run into. An algorithm with preview lets the user choose how
 * to handle those names and the data is rebuilt; otherwise the rename stops with an error. Each
 * changed item is then renamed in two passes under a progress dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.UI.Forms;

namespace alleBex.Core.Revit.Spooling.Forms;

internal sealed partial class SpoolRenameManager
{
    /// <summary>
    /// Gives the algorithm the same document so the renames it generates and applies work on the
    /// same model.
    /// </summary>
    private SpoolRenameManager(Document doc, SpoolRenameAlgorithm algorithm)
    {
        Document = doc;
        Algorithm = algorithm;
        Algorithm.Document = Document;
    }

    public SpoolRenameManager(Document doc, SpoolRenameAlgorithm algorithm,
        IEnumerable<SpoolManagerDataBase> allSpools,
        IEnumerable<SpoolManagerDataBase>? selectedSpools) : this(doc, algorithm)
    {
        AllSpools = allSpools.ToArray();
        // A null selection becomes an empty array, so later lookups over the selection never meet
        // null.
        SelectedSpools = selectedSpools is null ? [] : selectedSpools.ToArray();
    }

    public SpoolRenameManager(Document doc, SpoolRenameAlgorithm algorithm,
        IEnumerable<SheetInfo> allPreFabPackages,
        IEnumerable<SheetInfo>? selectedPreFabPackages) : this(doc, algorithm)
    {
        AllPreFabPackages = allPreFabPackages.ToArray();
        SelectedPreFabPackages = selectedPreFabPackages is null ? [] : selectedPreFabPackages.ToArray();
    }

    public Document Document { get; }
    public SpoolManagerDataBase[] SelectedSpools { get; }
    public SheetInfo[] SelectedPreFabPackages { get; }
    private SpoolRenameExistingMode RenameExistingMode { get; set; }

    private SpoolRenameAlgorithm Algorithm { get; }
    public SpoolManagerDataBase[] AllSpools { get; }
    public SheetInfo[] AllPreFabPackages { get; }

    /// <summary>
    /// Returns the generated renames and, through namesInUse, every unselected existing name that
    /// some new name starts with. For example, an unselected "A-12" is reported when a new name is
    /// "A-121". Selected items are left out because their names are about to change.
    /// </summary>
    private SpoolRenameData[] BuildRenameData(out string[] namesInUse)
    {
        var itemsToRename = Algorithm.GenerateRenames(SelectSource
                ? new SpoolRenameDataSource(this, SelectedSpools)
                : new SpoolRenameDataSource(this, SelectedPreFabPackages))
            .ToArray();
        IRenamerNameProvider[] existing = SelectSource ? AllSpools : AllPreFabPackages;
        IRenamerNameProvider[] sourceSelected = SelectSource ? SelectedSpools : SelectedPreFabPackages;
        namesInUse = existing
            .Where(x => EnumerableExtensions.None(sourceSelected, y => y.NameSource == x.NameSource))
            .Where(x => itemsToRename.Any(y => StringExtensions.StartsWithOrdinal(y.NewName, x.NameSource)))
            .Select(x => x.NameSource).ToArray();
        // Without preview, names that CountDuplicate reports among the new names are also
        // reported, listed by the old names of the items involved.
        if (!Algorithm.SupportsPreview)
        {
            var newNameDuplicates = itemsToRename.Select(x => x.NewName).CountDuplicate();
            namesInUse = namesInUse.Concat(
                itemsToRename.Where(x => newNameDuplicates.Contains(x.NewName))
                    .Select(x => x.OldName)
            ).ToArray();
        }

        Algorithm.ApplyRenames(this, itemsToRename);
        return itemsToRename;
    }

    /// <summary>
    /// Returns true when any new name fails IsNameBad, after showing an error that lists those
    /// items by old name; true tells the caller to stop.
    /// </summary>
    private bool ValidateRenameData(SpoolRenameData[] listToValidate)
    {
        var returnBad =
            listToValidate.Where(x => SpoolRenameData.IsNameBad(x.NewName, out _, out _)).ToArray();
        if (returnBad.Any())
            Dialogs.ShowError(string.Concat(Algorithm.GetAlgorithmName(), Environment.NewLine,
                    "This action is unable to run because the following names have been bad:", Environment.NewLine,
                    string.Join(Environment.NewLine, returnBad.Select(x => x.OldName))),
                string.Empty);
        return returnBad.Any();
    }

    public bool ExecuteRename(IWin32Window owner, Action<SpoolRenameData>? doOnEachRename)
    {
        // Despite its name, namesInUse holds the rename data here, while deeperNamesInUse holds
        // the names that collide.
        var namesInUse = BuildRenameData(out var deeperNamesInUse);
        if (ValidateRenameData(namesInUse))
            return false;
        if (deeperNamesInUse.Any())
            if (Algorithm.SupportsPreview)
            {
                var choices = new Dictionary<SpoolRenameExistingMode, string>();
                choices.Add(SpoolRenameExistingMode.Increment,
                    "Increment Those Names;Adds a 1 to the end of the name. Example:A-12 becomes A-121.");
                choices.Add(SpoolRenameExistingMode.Replace,
                    "Replace the Name;Allows the difference to be replaced. Example:A-12 becomes A-1 + your replacement text.");

                RenameExistingMode = ControlExtensions.ShowDictionaryInputBox(choices, owner, null, null,
                    "Names Already In Use",
                    "Some of the new names are already in use. How should the existing names be handled?",
                    SpoolRenameExistingMode.Increment, SpoolRenameExistingMode.None);
                if (RenameExistingMode == SpoolRenameExistingMode.None)
                    return false;
                // Rebuilds the data with the mode the user chose now stored in RenameExistingMode;
                // the rebuilt collision list is not checked again.
                namesInUse = BuildRenameData(out deeperNamesInUse);
            }
            else
            {
                Dialogs.ShowError(string.Concat(Algorithm.GetAlgorithmName(), Environment.NewLine,
                        "This rename will not work because of the following names.", Environment.NewLine,
                        string.Join(Environment.NewLine, deeperNamesInUse)),
                    string.Empty);
                return false;
            }

        // Checked again because the rebuild can produce different new names.
        if (ValidateRenameData(namesInUse))
            return false;
        // Items whose name would not change are dropped; if none remain, nothing is renamed.
        var spoolsToProcess = namesInUse.Where(x => x.OldName != x.NewName).ToArray();
        if (!spoolsToProcess.Any())
        {
            Dialogs.ShowNotice("There are no names to design.", string.Empty);
            return false;
        }

        // The progress maximum is twice the item count because each item is reported once in each
        // pass.
        new ProgressTrackerDialog()
            .SetTitle(SelectSource ? "Spool Manager" : "PreFab")
            .SetProgressValue(spoolsToProcess.Length * 2)
            .Run(dialog =>
            {
                var count = 1;
                RevitExtensions2.Transact(Document,
                    "Rename " + (SelectSource ? "Spools" : "PreFab Packages"), () =>
                    {
                        // The first pass sets every item to its DisplayName and the second to its
                        // NewName, so no item is given its new name while another selected item
                        // may still carry it.
                        for (var ix = 1; ix <= 2; ix += 1)
                            foreach (var x in spoolsToProcess)
                            {
                                var message = ix == 1 ? SpoolRenameResources.CreatingPalceHoldersDialogMessage : string.Format(SpoolRenameResources.SpoolRenamerRenamingWarnedMessagetemplate, x.OldName, x.NewName);

                                dialog.ReportProgress(count++, message);
                                var newName = ix == 1 ? x.DisplayName : x.NewName;
                                if (x.PreFabPackage is not null)
                                {
                                    // Prefab packages get a "PreFab " prefix and are validated
                                    // after each rename; spools are renamed directly.
                                    x.PreFabPackage.SetName("PreFab " + newName);
                                    x.PreFabPackage.ValidateSpool(null, true);
                                }
                                else
                                {
                                    SpoolingExtensions.RenameSpool(x.Spool.Spool, newName);
                                }

                                // The callback runs only after the final rename in the second
                                // pass, once per item.
                                if (ix != 2)
                                    continue;
                                var whatToDo = doOnEachRename;
                                if (whatToDo is null)
                                    continue;
                                whatToDo(x);
                            }
                    });
            });


        return true;
    }

    /// <summary>
    /// None is the dialog's cancel value and stops the rename.
    /// </summary>
    private enum SpoolRenameExistingMode
    {
        None = 0,
        Increment = 1,
        Replace = 2,
    }
}
