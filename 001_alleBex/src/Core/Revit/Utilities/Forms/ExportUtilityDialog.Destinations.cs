/*
 * Handles user actions on the export dialog's destinations grid, its preview tab and its
 * per-format reset buttons. A button press on a destination cell commits the grid editor and
 * resolves the focused File destination to its exporter. That exporter then edits the
 * destination's model data, which is finalized and committed back to the grid. Switching to the
 * preview tab rebuilds the preview list from scratch. Each reset button rebinds the DWF, IFC or
 * Navisworks option controls to the default export options for that format.
 */
using Autodesk.Revit.DB;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTab;
using alleBex.Core.Library.Extensions;
using alleBex.Core.Library.Extensions.Linq;
using alleBex.Core.Library.Forms;
using alleBex.Core.Library.Properties;
using alleBex.Core.Library.Utilities;
using alleBex.Core.Revit.Extensions;
using alleBex.Core.Revit.Utilities.Properties;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace alleBex.Core.Revit.Utilities.Forms
{
    /// <summary>
    /// Represents the dialog for configuring export options.
    /// </summary>
    internal sealed partial class ExportUtilityDialog : ValidatableForm, IConfigurationProvider<ExportUtilityConfigurationData>, ICommandInfo
    {
        /// <summary>
        /// Occurs when a button of the destination editor is pressed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The ButtonPressedEventArgs.</param>
        private void OnDestinationButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            // If the grid is being edited, commit the editor value first.
            if (DestinationsGridView.IsEditing)
            {
                // Committing the pending in-cell value first makes the focused row hold the latest
                // model data before the exporter reads it.
                DestinationsGridView.PostEditor();
            }

            // Retrieve the export destination and its associated exporter.
            IModelDataExportDestination exporter = GetSelectedDestination(out ExportDestination exportDestination);
            // A null exporter means there is no focused row, the row is not a File destination, or
            // no exporter could be resolved; the destination is then left untouched.
            if (exporter == null)
            {
                return;
            }

            // Let the exporter edit the model data of the destination.
            exportDestination.ModelData = exporter.GetLocation(this, DocumentProvider.Document, exportDestination.ModelData);

            // Finalize the model data.
            exportDestination.FinalizeAndUpdateModelData(exporter);

            // The return value is not used here; the call is made with the destination whose model
            // data was just replaced.
            ChangeTrackerGrid.IsTrackerValid(exportDestination);
            // The editor is committed again after the model data changed, so the grid holds the
            // edited destination.
            DestinationsGridView.PostEditor();
        }

        /// <summary>
        /// Returns the exporter for the focused row, or null. The out parameter is still set to the
        /// focused row when it exists but is not a File destination or has no exporter.
        /// </summary>
        private IModelDataExportDestination GetSelectedDestination(out ExportDestination exportDestination)
        {
            // The "as" cast yields null both when no row is focused and when the focused row is
            // not an ExportDestination.
            exportDestination = DestinationsGridView.GetFocusedRow() as ExportDestination;
            if (exportDestination == null || exportDestination.DestinationType != ExportDestinationType.File)
            {
                return null;
            }

            // The exporter is returned only when TryGetModelDataExporter succeeds; otherwise null
            // is returned.
            return exportDestination.TryGetModelDataExporter(
                Document, out IModelDataExportDestination exporter) ? exporter : null;
        }

        /// <summary>
        /// The preview is built only when its tab becomes active, so it reflects every edit made on
        /// the other tabs up to that moment.
        /// </summary>
        private void OnPreviewTabPageChanged(object sender, TabPageChangedEventArgs e)
        {
            if (e.Page == PreviewTabPage)
            {
                // Clearing before AddRange keeps items from earlier visits from piling up in the
                // list.
                PreviewItems.Clear();
                PreviewItems.AddRange(BuildPreviewItems());
                PreviewGridView.RefreshData();
                // Column widths are fitted after RefreshData so they match the newly loaded
                // content.
                PreviewGridView.BestFitColumns();
            }
        }

        /// <summary>
        /// Occurs when one of the reset buttons is clicked.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event data.</param>
        private void OnResetButtonClick(object sender, EventArgs e)
        {
            // Reset the options of the format whose reset button was clicked
            // to the default export options.
            if (sender == OptionsDWFResetButton)
            {
                // The sender is compared by reference with each reset button; a sender matching
                // none of them changes nothing.
                Autodesk.Revit.DB.DWFExportOptions dwfOptions = DWFImportExportExtensions.
                    GetDefaultExportOptions();

                // Look-up edits are bound by enum member name, so the editor's items must use the
                // same names that ToString produces.
                OptionsDWFPaperFormatLookUpEdit.BindTo(
                    dwfOptions.PaperFormat.ToString());
                // The boolean Landscape flag is mapped to an orientation name, e.g. true binds
                // "Landscape" and false binds "Portrait".
                OptionsDWFOrientationLookUpEdit.BindTo(
                    (dwfOptions.Landscape
                        ? PageOrientationType.Landscape
                        : PageOrientationType.Portrait).ToString());
                OptionsDWFImageQualityLookUpEdit.BindTo(
                    dwfOptions.ImageQuality.ToString());
                OptionsDWFCropBoxVisibleCheckEdit.BindTo(
                    dwfOptions.CropBoxVisible);
                OptionsDWFExportAreasCheckEdit.BindTo(
                    dwfOptions.ExportingAreas);
                OptionsDWFExportObjectDataCheckEdit.BindTo(
                    dwfOptions.ExportObjectData);
                OptionsDWFExportTextureCheckEdit.BindTo(
                    dwfOptions.ExportTexture);
            }
            else if (sender == OptionsIFCResetButton)
            {
                Autodesk.Revit.DB.IFCExportOptions ifcOptions = IFCExportExtensions.
                    GetDefaultExportOptions();

                // Only these four IFC controls are reset; options without a control on the dialog
                // are not touched.
                OptionsIFCFileVersionLookUpEdit.BindTo(
                    ifcOptions.FileVersion.ToString());
                // Spin edits take decimal values, so the numeric option is cast before binding.
                OptionsIFCSpaceBoundaryLevelSpinEdit.BindTo(
                    (decimal)ifcOptions.SpaceBoundaryLevel);
                OptionsIFCAllowWallSplittingCheckEdit.BindTo(
                    ifcOptions.AllowWallSplitting);
                OptionsIFCExportBaseQuantitiesCheckEdit.BindTo(
                    ifcOptions.ExportBaseQuantities);
            }
            else if (sender == OptionsNWCResetButton)
            {
                Autodesk.Revit.DB.NavisworksExportOptions nwcOptions = NWCExportExtensions
                    .GetDefaultExportOptions();
                OptionsNWCCoordinatesLookUpEdit.BindTo(
                    nwcOptions.Coordinates.ToString());
                // The faceting factor is cast to decimal, the same way as the IFC space boundary
                // level, to suit the spin edit.
                OptionsNWCFacetingFactorSpinEdit.BindTo((decimal)nwcOptions.FacetingFactor);
                OptionsNWCParametersLookUpEdit.BindTo(
                    nwcOptions.Parameters.ToString());
                OptionsNWCConvertElementPropertiesCheckEdit.BindTo(
                    nwcOptions.ConvertElementProperties);
                OptionsNWCConvertLightsCheckEdit.BindTo(
                    nwcOptions.ConvertLights);
                OptionsNWCConvertLinkedCADFormatsCheckEdit.BindTo(
                    nwcOptions.ConvertLinkedCADFormats);
                OptionsNWCDivideIntoLevelsCheckEdit.BindTo(
                    nwcOptions.DivideFileIntoLevels);
                OptionsNWCExportElementIdsCheckEdit.BindTo(
                    nwcOptions.ExportElementIds);
                OptionsNWCExportLinksCheckEdit.BindTo(
                    nwcOptions.ExportLinks);
                OptionsNWCExportPartsCheckEdit.BindTo(
                    nwcOptions.ExportParts);
                OptionsNWCExportRoomAsAttributeCheckEdit.BindTo(
                    nwcOptions.ExportRoomAsAttribute);
                OptionsNWCExportRoomGeometryCheckEdit.BindTo(
                    nwcOptions.ExportRoomGeometry);
                OptionsNWCExportUrlParametersCheckEdit.BindTo(
                    nwcOptions.ExportUrlParameters);
                // This is the last of the Navisworks check edits, and each one is bound straight
                // from the matching default boolean option.
                OptionsNWCFindMissingMaterialsCheckEdit.BindTo(
                    nwcOptions.FindMissingMaterials);
            }
        }
    }
}
