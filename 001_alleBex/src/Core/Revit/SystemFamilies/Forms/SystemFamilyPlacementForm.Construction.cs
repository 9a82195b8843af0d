/*
 * Builds the placement form. It keeps only the tabs the application supplies placements for,
 * attaches each placement's data to its tab, and selects the first tab before hooking up the
 * form's events.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex.Core.Revit.SystemFamilies.Forms
{
    internal sealed partial class SystemFamilyPlacementForm
    {
        /// <summary>
        /// Builds the form with one tab for each system family the application places (the other
        /// tabs are taken away), the first of them selected.
        /// </summary>
        public SystemFamilyPlacementForm()
        {
            InitializeComponent();
            DataLookup = new Dictionary<string, PlaceSystemFamilyTypeDataBase>();
            ControlLookup = new Dictionary<string, FamilyPlacementControl>();

            // A null delegate or a null result means no placements, and then every tab is removed.
            var placements = SystemFamilyPlacement.GetSystemFamilyTypePlacements?.Invoke(this)
                ?? Array.Empty<(DevExpress.XtraTab.XtraTabPage, PlaceSystemFamilyTypeDataBase)>();
            // ToArray takes a snapshot first, so the page collection is not changed while it is
            // being enumerated.
            foreach (var page in TabControl.TabPages.Cast<DevExpress.XtraTab.XtraTabPage>().Except(placements.Select(placement => placement.Item1)).ToArray())
            {
                TabControl.TabPages.Remove(page);
            }

            foreach (var (tabPage, data) in placements)
            {
                AddTab(data, tabPage);
            }

            // This check is needed because an empty array has no first element to select.
            if (placements.Length > 0)
            {
                TabControl.SelectedTabPage = placements[0].Item1;
                UpdateSelectedTabPlacementControl();
            }

            // The handlers are attached only after the first selection, so setting SelectedTabPage
            // above does not raise TabControl_SelectedPageChanged; the placement control is
            // therefore updated by the direct call instead.
            TabControl.SelectedPageChanged += TabControl_SelectedPageChanged;
            LoadTypesButton.Click += LoadTypesButton_Click;
            Shown += SystemFamilyPlacementForm_Shown;
            FormClosed += SystemFamilyPlacementForm_FormClosed;
        }
    }
}
