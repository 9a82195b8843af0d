/*
 * Handlers for a selection filter designer form, covering importing a filter, copying an existing
 * one, enabling PowerShell and editing its script. Import and copy both pass the chosen filter to
 * ApplySelectionFilterStates, which loads it into the form's controls. Dispose releases the
 * components container before the base form.
 */
using System;
using System.Linq;
using alleBex.Core.Revit.Framework.Forms;
using alleBex.Core.Revit.Utilities;

namespace alleBex.Core.Revit.SelectionFilter.Forms
{
    internal sealed partial class SelectionFilterDesigner : ValidatableForm
    {
        private void OnImportButtonClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var selectionFilters = SelectionFilterApplication.LoadFilters(string.Format(StringResource.ReadString(38080), ImportButtonItem.Caption));
            if (selectionFilters.IsNullOrEmpty()) return;

            var selectionFilter = selectionFilters.First();

            // When several filters load, the user picks one from a choice dialog sorted by display
            // name, with the first one loaded preselected. Cancelling returns null and aborts the
            // import.
            if (selectionFilters.Count() > 1)
            {
                selectionFilter = ControlExtensions.ShowChoiceDialog(selectionFilters.OrderBy(x => x.GetDisplayName()).ToDictionary(x => x, x => x.GetDisplayName()), this, null, null, JuniperDelta.GetText(), Holder0572.GetText(), selectionFilter, null);
                if (selectionFilter == null) return;
            }

            ApplySelectionFilterStates(selectionFilter);
        }

        private void OnCopyButtonClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Copying overwrites the form's current values, so unsaved edits need confirmation
            // first.
            if (DirtyTracker.IsDirty)
            {
                if (!Dialogs.ConfirmLocalized(string.Format(HolderWisp.GetText(), CopyButtonItem.Caption), StringHolder.Text))
                {
                    return;
                }
            }

            var selectionFilter = SelectSelectionFilter.ShowSelectionFilterDialog(this);
            if (selectionFilter == null)
            {
                return;
            }
            ApplySelectionFilterStates(selectionFilter);

            if (HasChildren)
            {
                // Appends two text resources to the name copied from the source filter.
                NameTextEdit.Text = string.Concat(NameTextEdit.Text, StringResource.ReadString(1962), StaticHolder50.GetText());
            }
        }

        private void OnEnablePowerShellCheckedChanged(object sender, EventArgs e)
        {
            if (EnablePowerShellCheckEdit.Checked)
            {
                // Declining the prompt unchecks the box. That raises this handler again, but with
                // Checked false, so no second prompt appears.
                if (!Dialogs.Confirm(InstanceHolder1296.GetText(), EnablePowerShellCheckEdit.Text))
                {
                    EnablePowerShellCheckEdit.Checked = false;
                }
            }
        }

        private void OnEditPowerShellScriptClick(object sender, EventArgs e)
        {
            var test = GetPowerShellTest();

            // The test is passed by ref. It is stored only when the dialog returns true, and the
            // display text is then read back from the stored test.
            if (PowerShellScriptInput<PowerShellTestRule>.ShowDialog(this, ref test, null, null, null, InstanceHolder04010.GetText(), StringHolder.Text))
            {
                SetPowerShellTest(test);
                EditPowerShellScript.Text = GetPowerShellTest().PowerShellScriptDisplay;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }
    }
}
