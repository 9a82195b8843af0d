using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace alleBex.Mechanical.Revit.HangerPlacement.Forms
{
    sealed partial class HangerConfiguration
    {
        private void BindHangerGridColumns
        (
            object sender,
            EventArgs e
        )
        {
            this.HangerGridControl.DataSource = this.HangerData;
            GridColumnHelpers
                .ToColumnBinder<HangerSpecificationData>(
                    this.HangerBandedGridView,
                    null,
                    ResourceData.ReadInt32(60632) != 0,
                    null,
                    ResourceData.ReadInt32(60636) != 0,
                    ResourceData.ReadInt32(60640) != 0)
                .MapColumnExpression(
                    this.TypeGridColumn,
                    data => data.PartCutTypeIndex,
                    null,
                    ResourceData.ReadInt32(60652) != 0,
                    ResourceData.ReadInt32(60656) != 0,
                    ResourceData.ReadInt32(60660) != 0,
                    ResourceData.ReadInt32(60664) != 0,
                    null,
                    null,
                    null)
                .MapColumnExpression(
                    this.ServiceGridColumn,
                    data => data.ServiceNameDisplay,
                    null,
                    ResourceData.ReadInt32(60676) != 0,
                    ResourceData.ReadInt32(60680) != 0,
                    ResourceData.ReadInt32(60684) != 0,
                    ResourceData.ReadInt32(60688) != 0,
                    null,
                    null,
                    null)
                .MapColumnExpression(
                    this.MaterialGridColumn,
                    data => data.MaterialNameDisplay,
                    null,
                    ResourceData.ReadInt32(60700) != 0,
                    ResourceData.ReadInt32(60704) != 0,
                    ResourceData.ReadInt32(60708) != 0,
                    ResourceData.ReadInt32(60712) != 0,
                    null,
                    null,
                    null)
                .MapColumnExpression(
                    this.SizeGridColumn,
                    data => data.Size,
                    null,
                    ResourceData.ReadInt32(60724) != 0,
                    ResourceData.ReadInt32(60728) != 0,
                    ResourceData.ReadInt32(60732) != 0,
                    ResourceData.ReadInt32(60736) != 0,
                    null,
                    null,
                    UnitCategory.Length)
                .MapColumnExpression(
                    this.StraightSpacingGridColumn,
                    data => data.Spacing,
                    null,
                    ResourceData.ReadInt32(60748) != 0,
                    ResourceData.ReadInt32(60752) != 0,
                    ResourceData.ReadInt32(60756) != 0,
                    ResourceData.ReadInt32(60760) != 0,
                    null,
                    null,
                    UnitCategory.Length)
                .MapColumnExpression(
                    this.EndSpacingGridColumn,
                    data => data.EndDistance,
                    null,
                    ResourceData.ReadInt32(60772) != 0,
                    ResourceData.ReadInt32(60776) != 0,
                    ResourceData.ReadInt32(60780) != 0,
                    ResourceData.ReadInt32(60784) != 0,
                    null,
                    null,
                    UnitCategory.Length)
                .MapColumnExpression(
                    this.JointSpacingGridColumn,
                    data => data.JointDistance,
                    null,
                    ResourceData.ReadInt32(60796) != 0,
                    ResourceData.ReadInt32(60800) != 0,
                    ResourceData.ReadInt32(60804) != 0,
                    ResourceData.ReadInt32(60808) != 0,
                    null,
                    null,
                    UnitCategory.Length)
                .MapColumnExpression(
                    this.BranchSpacingGridColumn,
                    data => data.BranchDistance,
                    null,
                    ResourceData.ReadInt32(60820) != 0,
                    ResourceData.ReadInt32(60824) != 0,
                    ResourceData.ReadInt32(60828) != 0,
                    ResourceData.ReadInt32(60832) != 0,
                    null,
                    null,
                    UnitCategory.Length)
                .MapColumnExpression(
                    this.HangerGridColumn,
                    data => data.HangerType,
                    null,
                    ResourceData.ReadInt32(60844) != 0,
                    ResourceData.ReadInt32(60848) != 0,
                    ResourceData.ReadInt32(60852) != 0,
                    ResourceData.ReadInt32(60856) != 0,
                    null,
                    null,
                    null)
                .MapColumnExpression(
                    this.HangerWithInsulationGridColumn,
                    data => data.HangerWithInsulationType,
                    null,
                    ResourceData.ReadInt32(60868) != 0,
                    ResourceData.ReadInt32(60872) != 0,
                    ResourceData.ReadInt32(60876) != 0,
                    ResourceData.ReadInt32(60880) != 0,
                    null,
                    null,
                    null)
                .ConfigureGridView()
                .ConfigureBulkUpdate(
                    this.HangerConfigurationTabPage.Text,
                    null,
                    null,
                    null,
                    this.GetHangerBulkUpdateValues,
                    ActionHolder.Callback);

            ControlExtensions.CreateLookUpEdit(this.TypeGridColumn, RevitExtensions2.PartCutTypeLookup);
            ControlExtensions.CreateComboBoxEdit<string>(
                this.ServiceGridColumn,
                EnumerableExtensions.PrependItem<string>(this.SystemTypes.OrderBy(o => o), string.Empty),
                ResourceData.ReadInt32(60884) != 0);
            ControlExtensions.CreateComboBoxEdit<string>(
                this.MaterialGridColumn,
                EnumerableExtensions.PrependItem<string>(RevitExtensions2.GetMaterialNames(DocumentProvider.ActiveDocument).OrderBy(s => s), string.Empty),
                ResourceData.ReadInt32(60888) != 0);

            this.HangerBandedGridView.CellValueChanged += this.OnHangerCellValueChanged;
            this.HangerBandedGridView.CustomColumnDisplayText += this.OnHangerCustomColumnDisplayText;
            this.HangerBandedGridView.FocusedRowChanged += this.OnHangerFocusedRowChanged;
            this.LoadHangerOptions(this.HangerBandedGridView.FocusedRowHandle);

            this.RodEmbedGridControl.DataSource = this.RodEmbedData;
            this.RodEmbedRodSizeItemComboBox.Items.AddRange(RodSizeCatalog.BuildRodSizeDescriptions().Select(o => o.Value).ToArray());
            this.RefreshDeckTypes();

            GridColumnHelpers
                .ToColumnBinder<RodEmbedData>(
                    this.RodEmbedGridView,
                    null,
                    ResourceData.ReadInt32(60892) != 0,
                    null,
                    ResourceData.ReadInt32(60896) != 0,
                    ResourceData.ReadInt32(60900) != 0)
                .MapColumnExpression(
                    this.RodEmbedNameGridColumn,
                    data => data.Name,
                    null,
                    ResourceData.ReadInt32(60912) != 0,
                    ResourceData.ReadInt32(60916) != 0,
                    ResourceData.ReadInt32(60920) != 0,
                    ResourceData.ReadInt32(60924) != 0,
                    null,
                    null,
                    null)
                .MapColumnExpression(
                    this.RodEmbedRodSizeGridColumn,
                    data => data.RodSizeDisplay,
                    null,
                    ResourceData.ReadInt32(60936) != 0,
                    ResourceData.ReadInt32(60940) != 0,
                    ResourceData.ReadInt32(60944) != 0,
                    ResourceData.ReadInt32(60948) != 0,
                    null,
                    null,
                    null)
                .MapColumnExpression(
                    this.RodEmbedDepthGridColumn,
                    data => data.EmbedDepth,
                    null,
                    ResourceData.ReadInt32(60960) != 0,
                    ResourceData.ReadInt32(60964) != 0,
                    ResourceData.ReadInt32(60968) != 0,
                    ResourceData.ReadInt32(60972) != 0,
                    null,
                    null,
                    UnitCategory.Length)
                .MapColumnExpression(
                    this.RodEmbedRoundingGridColumn,
                    data => data.RodLengthRounding,
                    null,
                    ResourceData.ReadInt32(60984) != 0,
                    ResourceData.ReadInt32(60988) != 0,
                    ResourceData.ReadInt32(60992) != 0,
                    ResourceData.ReadInt32(60996) != 0,
                    null,
                    null,
                    UnitCategory.Length)
                .MapColumnExpression(
                    this.RodEmbedDeckTypeGridColumn,
                    data => data.DeckTypeDisplay,
                    null,
                    ResourceData.ReadInt32(61008) != 0,
                    ResourceData.ReadInt32(61012) != 0,
                    ResourceData.ReadInt32(61016) != 0,
                    ResourceData.ReadInt32(61020) != 0,
                    null,
                    null,
                    null)
                .MapColumnExpression(
                    this.RodEmbedFamilyNameGridColumn,
                    data => data.FamilyName,
                    null,
                    ResourceData.ReadInt32(61032) != 0,
                    ResourceData.ReadInt32(61036) != 0,
                    ResourceData.ReadInt32(61040) != 0,
                    ResourceData.ReadInt32(61044) != 0,
                    null,
                    null,
                    null)
                .MapColumnExpression(
                    this.RodEmbedFamilyTypeGridColumn,
                    data => data.FamilyTypeName,
                    null,
                    ResourceData.ReadInt32(61056) != 0,
                    ResourceData.ReadInt32(61060) != 0,
                    ResourceData.ReadInt32(61064) != 0,
                    ResourceData.ReadInt32(61068) != 0,
                    null,
                    null,
                    null)
                .MapColumnExpression(
                    this.RodEmbedFamilyFilePathGridColumn,
                    data => data.FamilyFilePath,
                    null,
                    ResourceData.ReadInt32(61080) != 0,
                    ResourceData.ReadInt32(61084) != 0,
                    ResourceData.ReadInt32(61088) != 0,
                    ResourceData.ReadInt32(61092) != 0,
                    null,
                    null,
                    null)
                .ConfigureGridView()
                .DimReadOnlyColumns()
                .ConfigureBulkUpdate(
                    this.EmbedConfigurationTabPage.Text,
                    null,
                    null,
                    null,
                    null,
                    ActionHolder.Callback);
            this.RodEmbedNameGridColumn.BestFit();

            this.refreshDeckTypeDataRequired = ResourceData.ReadInt32(61096) != 0;
            this.IncludePrimaryModelAsSourceCheckEdit.CheckedChanged += (o, _) => this.LinkedModelsCheckedListBoxControl.Enabled = ((CheckEdit) o).Checked is false;
            this.LinkedModelsCheckedListBoxControl.ItemCheck += (o, args) =>
            {
                if (args.State is CheckState.Checked && this.IncludePrimaryModelAsSourceCheckEdit.Checked)
                    this.IncludePrimaryModelAsSourceCheckEdit.Checked = false;

                if (this.LinkedModelsCheckedListBoxControl.CheckedItems.Count is 0 && this.IncludePrimaryModelAsSourceCheckEdit.Checked is false)
                    this.IncludePrimaryModelAsSourceCheckEdit.Checked = this.UseTargetModelOnly = true;
            };
            this.TabControl.TabPageChanged += (_, _) =>
            {
                void changeButtonText(string text) => this.OkButton.Text = text;
                if (ReferenceEquals(this.TabControl.SelectedTabPage, this.HangerConfigurationTabPage))
                    changeButtonText(FormResources.ButtonNextText);
                else if (ReferenceEquals(this.TabControl.SelectedTabPage, this.EmbedConfigurationTabPage)
                         && ReferenceEquals(this.OkButton.Text, FormResources.ButtonNextText))
                    changeButtonText(FormResources.ButtonOkText);
            };
            this.RodEmbedFamilyTypeItemComboBox.SelectedIndexChanged += this.OnRodEmbedEditorShown;
            SequenceIterators.ForEach<RodEmbedData>(this.RodEmbedData, this.UpdateRodEmbedRow);
            ChangeTrackerGrid.HasChangesPending<HangerSpecificationData>(this.HangerData, StringHolder.Text);
            this.HangerBandedGridView.BestFitColumns();
        }
    }
}
