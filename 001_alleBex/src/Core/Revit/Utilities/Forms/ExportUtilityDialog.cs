/*
 * Builds a Revit export dialog whose sources are the document's printable sheets and views and
 * whose destinations go to exporters discovered at run time. The constructor creates the four
 * binding lists and then lets InitializeComponent build the designer controls. It fills captions,
 * autocomplete words and lookup lists, instantiates every discovered exporter, and prepares one
 * options tab per export format. It then collects the printable views into the source list and,
 * last, attaches the event handlers and validators.
 */
using Talnelia.Autodesk.Revit.PublicDefinitions;
using Autodesk.Revit.DB;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using API = Autodesk.Revit.DB;
using UI = Autodesk.Revit.UI;

namespace alleBex.Core.Revit.Utilities.Forms
{
    internal sealed partial class ExportUtilityDialog : ValidatableForm, IConfigurationProvider<ExportUtilityConfigurationData>, ICommandInfo
    {
        /// <summary>
        /// Each step below reads controls that InitializeComponent creates, so the whole body
        /// depends on that call having run first.
        /// </summary>
        public ExportUtilityDialog() : base()
        {
            // The four lists are created before InitializeComponent, so they are never null when
            // later steps or handlers use them.
            SourceFilters = new BindingList<ExportSourceFilter>();
            SourceItems = new BindingList<SourceItem>();
            Destinations = new BindingList<ExportDestination>();
            PreviewItems = new BindingList<PreviewItem>();

            InitializeComponent();

            // The designer caption acts as a composite format template, with {0} and {1} replaced
            // by the captions of the source filters group and the source items group.
            SourceInfoLabelControl.Text = string.Format(SourceInfoLabelControl.Text, SourceFiltersGroupControl.Text, SourceItemsGroupControl.Text);

            SourceFilterGridColumn.ToolTip = new DefaultStreamFactory().CommandName;
            DestinationLocationRepositoryItemButtonEdit.TextEditStyle = TextEditStyles.DisableTextEditor;
            DestinationRepositoryItemSelectionFilterEditButton.AllowMultipleSelection = false;
            DestinationSheetLabelControl.Text = RevitExtensions2.Name(BuiltInCategory.OST_TitleBlocks);
            DestinationSheetDynamicNameTextEdit.Properties.AddWords(RevitExtensions2.GetParameterNames(ColorizerSettingsKey.Document, BuiltInCategory.OST_TitleBlocks.ToSingleItemEnumerable(), ParameterScope.Type, true, ParameterFilterSlot.CachedParameterFilter));
            DestinationViewLabelControl.Text = RevitExtensions2.Name(BuiltInCategory.OST_Views);
            DestinationViewDynamicNameTextEdit.Properties.AddWords(RevitExtensions2.GetParameterNames(ColorizerSettingsKey.Document, BuiltInCategory.OST_Views.ToSingleItemEnumerable(), ParameterScope.Instance, true, ParameterFilterSlot.CachedParameterFilter));

            // Each discovered type is created through its parameterless constructor and keyed by
            // its Id. Activator throws if a type lacks such a constructor, and ToDictionary throws
            // ArgumentException if two exporters share an Id.
            ExporterInstances = ExportUtilityDialog.discoverExporters().Select(exporterType => ((IModelDataExportDestination) Activator.CreateInstance(exporterType))).ToDictionary(exporter => exporter!.Id, exporter => exporter);
            // The lookup stores the exporter Id as the value and shows the localized Id as the
            // text.
            DestinationOutputToRepositoryItemLookUpEdit.BindLookUpItems<string>(this.ExporterInstances.ToDictionary(export => export.Key, export => export.Key.Localize()), null, StringHolder.Text);

            var sourceCategories = new BuiltInCategory[]
            {
                BuiltInCategory.OST_Sheets,
                BuiltInCategory.OST_Views
            }.ToSet();

            // The two filters are complements of each other, so a category can be picked as a
            // source or as a destination, but never both. Sheets and views are sources only, and
            // every other category is a destination only.
            SourceFilterRepositoryItemSelectionFilterEditButton.SelectionFilter = category => sourceCategories.Contains(category.GetBuiltInCategory());
            DestinationRepositoryItemSelectionFilterEditButton.SelectionFilter = category => !sourceCategories.Contains(category.GetBuiltInCategory());

            DestinationFormatGridColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;

            DestinationFormatRepositoryItemComboBox.TextEditStyle = TextEditStyles.DisableTextEditor;
            DestinationFormatRepositoryItemComboBox.Items.Clear();
            // The combo lists the enum member names, so a chosen format is held as its name text.
            DestinationFormatRepositoryItemComboBox.Items.AddRange(EnumHelper.GetNames<API.ModelDataExportFormat>());

            OptionsDWFTabPage.Text = StringResource.ReadString(140417);
            OptionsDWFResetButton.Click += OnResetButtonClick;
            OptionsDWFPaperFormatLookUpEdit.Properties.BindLookUpItems<string>(ExportUtilityDWFOptionsControl.PaperFormatDisplayValues.ToDictionary(pair => pair.Key.ToString(), pair => pair.Value.Localize()), null, StringHolder.Text);
            OptionsDWFImageQualityLookUpEdit.Properties.BindLookUpItems<string>(ExportUtilityDWFOptionsControl.ImageQualityDisplayValues.ToDictionary(pair => pair.Key.ToString(), pair => pair.Value.Localize()), null, StringHolder.Text);
            OptionsDWFOrientationLookUpEdit.Properties.BindLookUpItems<string>(ExportUtilityDWFOptionsControl.OrientationDisplayValues.Where(value => value.Key != PageOrientationType.Auto).ToDictionary(pair => pair.Key.ToString(), pair => pair.Value.Localize()), null, StringHolder.Text);

            OptionsDWGTabPage.Text = StringResource.ReadString(140424);
            // DataContext is a factory and not an options object. Each call deserializes a fresh
            // ACADExportOptions from the current default configuration, or from a new empty entry
            // when no DWG options are stored.
            DWGExportUtilityAutoCadExporterOptionsControl.DataContext = new Func<Autodesk.Revit.DB.ACADExportOptions>(() => ((Autodesk.Revit.DB.ACADExportOptions) (ModelDataExportUtility.DefaultConfiguration.DWGOptions ?? new()).Deserialize()!));

            OptionsDXFTabPage.Text = StringResource.ReadString(140431);
            DXFExportUtilityAutoCadExporterOptionsControl.DataContext = new Func<Autodesk.Revit.DB.ACADExportOptions>(() => ((Autodesk.Revit.DB.ACADExportOptions) (ModelDataExportUtility.DefaultConfiguration.DXFOptions ?? new()).Deserialize()!));

            OptionsIFCTabPage.Text = StringResource.ReadString(140438);
            OptionsIFCResetButton.Click += OnResetButtonClick;
            OptionsIFCFileVersionLookUpEdit.Properties.BindLookUpItems<string>(ExportUtilityIFCOptionsControl.FileVersionDisplayValues.ToDictionary(pair => pair.Key.ToString(), pair => pair.Value.Localize()), null, StringHolder.Text);

            OptionsNWCTabPage.Text = StringResource.ReadString(140445);
            OptionsNWCResetButton.Click += OnResetButtonClick;
            OptionsNWCCoordinatesLookUpEdit.Properties.BindLookUpItems<string>(ExportUtilityNWCOptionsControl.CoordinatesDisplayValues.ToDictionary(pair => pair.Key.ToString(), pair => pair.Value.Localize()), null, StringHolder.Text);
            OptionsNWCParametersLookUpEdit.Properties.BindLookUpItems<string>(ExportUtilityNWCOptionsControl.ParametersDisplayValues.ToDictionary(pair => pair.Key.ToString(), pair => pair.Value.Localize()), null, StringHolder.Text);

            OptionsPDFTabPage.Text = StringResource.ReadString(140452);
            OptionsPDFResetButton.Click += OnResetButtonClick;
            // Giving every CheckEdit in the zoom group the same RadioGroupIndex makes them
            // mutually exclusive, so checking one unchecks the others.
            ControlFinder.FindControls(OptionsPDFZoomGroupControl, true).OfType<CheckEdit>().Apply(control => control.Properties.RadioGroupIndex = 1);
            OptionsPDFPaperFormatLookUpEdit.Properties.BindLookUpItems<string>(ExportUtilityDWFOptionsControl.PaperFormatDisplayValues.ToDictionary(pair => pair.Key.ToString(), pair => pair.Value.Localize()), null, StringHolder.Text);
            OptionsPDFOrientationLookUpEdit.Properties.BindLookUpItems<string>(ExportUtilityDWFOptionsControl.OrientationDisplayValues.ToDictionary(pair => pair.Key.ToString(), pair => pair.Value.Localize()), null, StringHolder.Text);
            OptionsPDFColorDepthLookUpEdit.Properties.BindLookUpItems<string>(ExportUtilityPDFOptionsControl.ColorDepthDisplayValues.ToDictionary(pair => pair.Key.ToString(), pair => pair.Value.Localize()), null, StringHolder.Text);
            OptionsPDFRasterQualityLookUpEdit.Properties.BindLookUpItems<string>(ExportUtilityPDFOptionsControl.RasterQualityDisplayValues.ToDictionary(pair => pair.Key.ToString(), pair => pair.Value.Localize()), null, StringHolder.Text);

            // The message label takes over the PDF panel's position and size, and the panel is
            // then hidden, so the PDF tab shows only the message.
            PDFExportNotAvailableLabelControl.Text = ModelDataExportUtility.PDFExportFormatMissingDependencyString;
            PDFExportNotAvailableLabelControl.Location = OptionsPDFPanelControl.Location;
            PDFExportNotAvailableLabelControl.Size = OptionsPDFPanelControl.Size;
            OptionsPDFPanelControl.Visible = false;

            // The collector skips element types, keeps only the sheet and view categories, and
            // then drops view templates and views that cannot be printed. ToArray runs the query
            // once and stores the result.
            AllPrintableViews = new FilteredElementCollector(ColorizerSettingsKey.Document).WhereElementIsNotElementType().WherePasses(RevitExtensions2.GetElementFilter(sourceCategories)).Cast<View>().Where(view => !view.IsTemplate).Where(view => view.CanBePrinted).ToArray();

            // Each printable view becomes one source item, in the order the collector returned
            // them.
            SourceItems.AddRange(this.AllPrintableViews.Select(CreateSourceItem));

            // The handlers are attached only after the lists and controls above have been filled.
            TabControl.SelectedPageChanged += OnPreviewTabPageChanged;
            DestinationsGridView.CellValueChanged += DestinationsGridView_CellValueChanged;
            DestinationLocationRepositoryItemButtonEdit.ButtonPressed += OnDestinationButtonPressed;

            // Validators are registered for the source filter grid's text column and for both
            // dynamic name edits, and each edit is paired with its label.
            OverlayStack.FormFor(this).CreateGridColumnValidator<ExportSourceFilter>(SourceFiltersGridView, StringHolder.Text);
            OverlayStack.FormFor(this).CreateEditValidator(DestinationSheetDynamicNameTextEdit, DestinationSheetLabelControl);
            OverlayStack.FormFor(this).CreateEditValidator(DestinationViewDynamicNameTextEdit, DestinationViewLabelControl);
        }
    }
}
