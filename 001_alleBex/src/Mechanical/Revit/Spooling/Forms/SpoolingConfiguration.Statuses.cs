/*
 * Fills the status grid and the status lookups from one shared list, keeps each option's controls
 * enabled only while its check box is ticked, and checks the settings Revit depends on before they
 * are applied. FillStatuses stores the list in SpoolStatuses, which GetAllSpoolStatuses and
 * IsRevitValid read back. OnLoad wires the check boxes to ParameterChanged and runs it once. The
 * updatingDependentControls flag keeps ParameterChanged from running again while it is already
 * running.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using alleBex.Core.Revit;

namespace alleBex.Mechanical.Revit.Spooling.Forms
{
    internal sealed partial class SpoolingConfiguration : ValidatableForm, IConfigurationProvider<SpoolingConfigurationData>, ICommandInfo
    {
        /// <summary>
        /// True only while ParameterChanged is changing control states; reset in its finally block.
        /// </summary>
        private bool updatingDependentControls;

        /// <summary>
        /// Shows the statuses in the grid and offers their names in every status lookup.
        /// </summary>
        private void FillStatuses(BindingList<SpoolStatus> statuses)
        {
            // The grid is bound to this same list, so grid edits are what GetAllSpoolStatuses
            // later returns.
            SpoolStatuses = statuses;
            StatusGridControl.DataSource = statuses;

            // Null or empty names are skipped, and Distinct keeps ToDictionary from throwing on a
            // repeated name; each name is its own key and display text.
            Dictionary<string, string> names = statuses
                .Select(status => status.Name)
                .Where(name => !string.IsNullOrEmpty(name))
                .Distinct()
                .ToDictionary(name => name, name => name);
            foreach (var lookUpEdit in new[] { InitialSpoolStatusLookUpEdit, StatusAfterSheetLookUpEdit, StatusAfterDisassembleLookUpEdit, InitialPreFabPackageStatusLookUpEdit, StatusAfterPreFabSheetLookUpEdit })
            {
                lookUpEdit.Properties.BindLookUpItems(names);
            }
        }

        /// <summary>
        /// Every status of the grid, as edited.
        /// </summary>
        private IEnumerable<SpoolStatus> GetAllSpoolStatuses()
        {
            // Before FillStatuses runs, this yields no statuses, so validation reports no status
            // errors.
            return SpoolStatuses ?? Enumerable.Empty<SpoolStatus>();
        }

        /// <summary>
        /// The master check boxes enable the controls of their option only while they are ticked.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            foreach (var checkEdit in new[] { RenumberSpoolsWhenModifiedCheckEdit, EnableContinuationTagsCheckEdit, EnableDimensionsCheckEdit, EnableSpotCoordinatesCheckEdit, EnableSpotSlopeCheckEdit, OverrideViewportTypeCheckEdit })
            {
                checkEdit.CheckedChanged += ParameterChanged;
            }
            // CheckedChanged fires only on a change, so this direct call sets the starting enabled
            // states from the loaded values.
            ParameterChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Brings the enabled state of each option's controls in line with its check box.
        /// </summary>
        private void ParameterChanged(object sender, EventArgs e)
        {
            // Enabling the part count box raises this handler again; that call has nothing to add.
            if (updatingDependentControls)
            {
                return;
            }

            // The flag is cleared in finally, so an exception thrown here cannot leave the handler
            // blocked for good.
            updatingDependentControls = true;
            try
            {
                RenumberModeLookUpEdit.Enabled = RenumberSpoolsWhenModifiedCheckEdit.Checked;

                bool continuationTags = EnableContinuationTagsCheckEdit.Checked;
                ContinuationTagFamilyNameComboBoxEdit.Enabled = continuationTags;
                ContinuationTagFamilyPathTextEdit.Enabled = continuationTags;
                ContinuationTagFamilyPathBrowseButton.Enabled = continuationTags;

                bool spotCoordinates = EnableSpotCoordinatesCheckEdit.Checked;
                SpotCoordinatesTypeComboBoxEdit.Enabled = spotCoordinates;
                SpotCoordinateOnPipeDuctCheckEdit.Enabled = spotCoordinates;
                SpotCoordinateOnHangersCheckEdit.Enabled = spotCoordinates;

                bool spotSlope = EnableSpotSlopeCheckEdit.Checked;
                SpotSlopeFamilyNameComboBoxEdit.Enabled = spotSlope;
                SpotSlopeFamilyPathTextEdit.Enabled = spotSlope;
                SpotSlopeFamilyPathBrowseButton.Enabled = spotSlope;

                ViewportTypeComboBoxEdit.Enabled = OverrideViewportTypeCheckEdit.Checked;

                bool dimensions = EnableDimensionsCheckEdit.Checked;
                DimensionStyleComboBoxEdit.Enabled = dimensions;
                DimensionHandleLengthSpinEdit.Enabled = dimensions;
                EnforceDimensionPartCountLimitationCheckEdit.Enabled = dimensions;
                // Needs both boxes: with dimensions off, the spin edit is disabled even while the
                // enforce box stays ticked.
                DimensionPartCountLimitationSpinEdit.Enabled = EnforceDimensionPartCountLimitationCheckEdit.Enabled && EnforceDimensionPartCountLimitationCheckEdit.Checked;
            }
            finally
            {
                updatingDependentControls = false;
            }
        }

        /// <summary>
        /// The settings Revit needs to apply them: family files that exist, and statuses that are
        /// named, each name once. Null when all hold.
        /// </summary>
        private string IsRevitValid()
        {
            List<string> errors = new List<string>();

            // An empty path is not checked here, and a path is only checked while its option is
            // ticked.
            if (EnableContinuationTagsCheckEdit.Checked && !string.IsNullOrEmpty(ContinuationTagFamilyPathTextEdit.Text) && !File.Exists(ContinuationTagFamilyPathTextEdit.Text))
            {
                errors.Add(string.Format("The family file {0} does not exist.", ContinuationTagFamilyPathTextEdit.Text));
            }

            if (EnableSpotSlopeCheckEdit.Checked && !string.IsNullOrEmpty(SpotSlopeFamilyPathTextEdit.Text) && !File.Exists(SpotSlopeFamilyPathTextEdit.Text))
            {
                errors.Add(string.Format("The family file {0} does not exist.", SpotSlopeFamilyPathTextEdit.Text));
            }

            // Materialized once so the two queries below read the same snapshot.
            SpoolStatus[] statuses = GetAllSpoolStatuses().ToArray();
            // Whitespace-only names count as unnamed here and are left out of the duplicate check
            // below.
            if (statuses.Any(status => string.IsNullOrWhiteSpace(status.Name)))
            {
                errors.Add("Every status needs a name.");
            }

            // Grouping compares names exactly, so "Shop" and "shop" are different names; for names
            // A, B, A the result is just A.
            string[] repeated = statuses
                .Where(status => !string.IsNullOrWhiteSpace(status.Name))
                .GroupBy(status => status.Name)
                .Where(group => group.Count() > 1)
                .Select(group => group.Key)
                .ToArray();
            if (repeated.Any())
            {
                errors.Add(string.Format("These statuses are named more than once: {0}", string.Join(", ", repeated)));
            }

            // Each error goes on its own line, e.g. "Every status needs a name." followed by the
            // repeated-names line; null means every check passed.
            return errors.Any() ? string.Join(Environment.NewLine, errors) : null;
        }
    }
}
