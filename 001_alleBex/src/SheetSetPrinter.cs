using Autodesk.Revit.DB;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using alleBex.Core.Revit;
using System.Collections.Generic;
using System.Linq;
using alleBex.Localisation;

namespace alleBex
{
    /// <summary>
    /// Utility class for saving a collection of sheets as a named <see cref="ViewSheetSet"/>.
    /// </summary>
    internal sealed class SheetSetPrinter
    {
        /// <summary>
        /// The Autodesk Revit document containing the sheet sets.
        /// </summary>
        private readonly Document Document;

        /// <summary>
        /// All sheet sets available in the document.
        /// This cached array avoids repeatedly querying the document during the
        /// lifetime of this helper instance.
        /// </summary>
        private readonly ViewSheetSet[] AvailableSets;

        /// <summary>
        /// Initialises a new instance of <see cref="SheetSetPrinter"/>.
        /// </summary>
        /// <param name="document">
        /// The Autodesk Revit document to operate against.
        /// </param>
        public SheetSetPrinter(Document document)
        {
            Document = document;
            // The sets are gathered once here, so sets added to the document later are not matched
            // or offered as choices.
            AvailableSets = new FilteredElementCollector(document)
                .OfClass(typeof(ViewSheetSet)).Cast<ViewSheetSet>().ToArray();
        }

        /// <summary>
        /// Saves the specified sheets as a named <see cref="ViewSheetSet"/>.
        /// </summary>
        /// <param name="form">
        /// The <see cref="ValidatableForm"/> parent used by any message dialogs
        /// that need to prompt the user.
        /// </param>
        /// <param name="sheets">
        /// The collection of <see cref="ViewSheet"/> elements to put into the sheet set.
        /// </param>
        /// <param name="printedFile">
        /// On entry, the suggested sheet set name. When this method returns <see langword="true"/>,
        /// contains the name of the sheet set that was saved.
        /// </param>
        /// <returns>
        /// <see langword="true"/> when the sheet set was saved and the user did not cancel;
        /// otherwise <see langword="false"/>.
        /// </returns>
        public bool PrintSheets(ValidatableForm form, IEnumerable<ViewSheet> sheets, ref string printedFile)
        {
            // A single null entry rejects the whole request before any prompt appears or the
            // document changes.
            if (sheets.Any(sheet => sheet == null))
            {
                Dialogs.ShowError(Common.GetSheetNoPrintableSheetNoPrintableShet_Text(), StringHolder.Text);
                return false;
            }

            // 1. Obtain the name of the sheet set.
            string strSetName = PromptForSheetSetName(form, printedFile);
            // A null name means the user cancelled, so the method returns false and printedFile
            // keeps its suggested value.
            if (strSetName == null)
                return false;

            // 2. Look for an existing sheet set matching the chosen name.
            ViewSheetSet vSheetSet = AvailableSets
                .FirstOrDefault(vs => vs.Name == strSetName);

            // An existing sheet set is only replaced once the user has confirmed it twice.
            if (vSheetSet != null)
            {
                string strMessage = Common.Get_SheetSetAlreadyExists_Text();
                if (!MessageDialogs.ShowSuppressibleMessage(form, strMessage, Common.Get_ReplaceSheetSetCaption_Text(), Common.Get_ReplaceSheetSet_Text(), Common.Get_KeepSheetSet_Text(), null, false, MessageDialogs.DialogIcon.Warning))
                    return false;
                if (!MessageDialogs.ShowSuppressibleMessage(form, strMessage, Common.Get_ConfirmReplaceSheetSetCaption_Text(), Common.Get_ConfirmReplaceSheetSet_Text(), Common.Get_CancelReplaceSheetSet_Text(), null, false, MessageDialogs.DialogIcon.Warning))
                    return false;

                // The old set is deleted in its own transaction before the new one is saved, so if
                // either confirmation is declined nothing in the document has changed.
                vSheetSet.Document.Transact(StringResource.ReadString(47013), () =>
                {
                    vSheetSet.Document.Delete(vSheetSet.Id);
                    // The disposed element stays in AvailableSets, so this helper instance should
                    // not be reused for another save after a replacement.
                    vSheetSet.Dispose();
                });
            }

            // 3. Prepare the print range with the sheets.
            PrintRange vPrintRange = PrintRange.Select;
            ViewSet vTempSheets = new ViewSet();
            // Every sheet was checked for null above, so each Insert receives a real sheet; an
            // empty sequence gives an empty set.
            sheets.ForEach(sheet => vTempSheets.Insert(sheet));

            // 4. Apply the sheets to the print manager.
            PrintManager vPrintMgr = Document.PrintManager;
            vPrintMgr.PrintRange = vPrintRange;
            ViewSheetSetting vSets = vPrintMgr.ViewSheetSetting;
            // The sheets go onto the current in-session set, and SaveAs then stores them under the
            // new name; with PrintRange set to Select, the print manager uses this set.
            vSets.CurrentViewSheetSet.Views = vTempSheets;

            // 5. Save the sheet set inside a named transaction.
            Document.Transact(StringResource.ReadString(47074), () => vSets.SaveAs(strSetName));

            // 6. Return the sheet set name and notify the user.
            printedFile = strSetName;
            Dialogs.ShowNotice(Common.Get_SheetSetSaved_Text(), StringHolder.Text);

            return true;
        }

        /// <summary>
        /// Asks the user for the name of the sheet set, offering the existing sheet sets as choices.
        /// </summary>
        /// <param name="form">
        /// The <see cref="ValidatableForm"/> parent used to present the input box.
        /// </param>
        /// <param name="sDefaultName">
        /// The name initially offered to the user.
        /// </param>
        /// <returns>
        /// The sheet set name, or <c>null</c> if the user cancelled the dialog.
        /// </returns>
        private string PromptForSheetSetName(ValidatableForm form, string sDefaultName)
        {
            string setName = "";
            // The prompt repeats until a non-blank name is entered; only Cancel, which returns
            // null, leaves the loop early.
            while (setName.IsNullOrEmpty())
            {
                XtraInputBoxArgs args = new XtraInputBoxArgs()
                {
                    Owner = form,
                    Prompt = Common.Get_EnterSheetSetName_Text(),
                    Caption = Common.Get_SaveSheetSet_Text(),
                    DefaultResponse = sDefaultName
                };
                // A new editor is built on each pass because the input box takes ownership of it;
                // the choices list the names of existing sets so one can be picked for
                // replacement.
                ComboBoxEdit editor = new ComboBoxEdit();
                editor.Properties.Items.AddRange(AvailableSets.Select(vs => vs.Name).ToArray());
                editor.Properties.TextEditStyle = TextEditStyles.Standard;
                args.Editor = editor;
                args.Showing += (_, e) => ControlExtensions.InitializeForm((XtraForm)e.Form, (ExternalCommandBase)null, true);
                setName = XtraInputBox.Show(args) as string;
                if (setName == null)
                    return null;
                // Whitespace-only input trims to empty, so the user sees the error and is asked
                // again.
                setName = setName.Trim();
                if (setName.IsNullOrEmpty())
                    Dialogs.ShowError(Common.Get_SheetSetNameRequired_Text(), StringHolder.Text);
            }

            // Make sure the name carries the required prefix.
            string prefix = StringResource.ReadString(47117);
            // The prefix is added only when the name does not already contain it anywhere, so a
            // name holding the prefix in the middle is kept unchanged rather than prefixed again.
            if (!setName.Contains(prefix))
                setName = prefix + setName;

            return setName;
        }
    }
}
