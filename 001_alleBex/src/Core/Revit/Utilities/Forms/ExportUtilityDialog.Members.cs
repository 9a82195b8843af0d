using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Autodesk.Revit.DB;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using alleBex.Core.Revit.UI.Forms;

namespace alleBex.Core.Revit.Utilities.Forms
{
    /// <summary>
    /// The configuration, the command information, the exporters and the publish run of the model
    /// data export dialog, and the rows of its source and preview grids.
    /// </summary>
    internal sealed partial class ExportUtilityDialog
    {
        /// <summary>
        /// The configuration last given to the dialog; it keeps what the dialog has no editor for
        /// (the AutoCAD options).
        /// </summary>
        private ExportUtilityConfigurationData loadedConfiguration;

        public string Title => Resources.ExportUtilityTitle;

        public Stream IconResource => ReflectionExtensions.OpenEmbeddedResource(typeof(ExportUtilityDialog).Assembly, Resources.ExportUtilityIconName);

        public string HelpLink => Resources.ExportUtilityHelpLink;

        /// <summary>
        /// The document the dialog exports from.
        /// </summary>
        private Document Document => DocumentProvider.Document;

        public ExportUtilityConfigurationData Configuration
        {
            get
            {
                // Each read builds a new configuration from the grids and the option pages.
                return new ExportUtilityConfigurationData
                {
                    SourceFilters = SourceFilters.ToArray(),
                    Destinations = Destinations.ToArray(),
                    SheetNameParameter = DestinationSheetDynamicNameTextEdit.Text,
                    ViewNameParameter = DestinationViewDynamicNameTextEdit.Text,
                    AppendDate = AppendDateCheckEdit.Checked,
                    AppendTime = AppendTimeCheckEdit.Checked,
                    DWGOptions = loadedConfiguration?.DWGOptions,
                    DXFOptions = loadedConfiguration?.DXFOptions,
                    DWFOptions = new ModelDataExportOptions<DWFExportOptions>(ReadDWFOptions()),
                    IFCOptions = new ModelDataExportOptions<IFCExportOptions>(ReadIFCOptions()),
                    NWCOptions = new ModelDataExportOptions<NavisworksExportOptions>(ReadNWCOptions()),
                };
            }

            set
            {
                // The lists are cleared and refilled, so their bindings stay on the same lists.
                loadedConfiguration = value ?? new ExportUtilityConfigurationData();
                SourceFilters.Clear();
                SourceFilters.AddRange(loadedConfiguration.SourceFilters ?? Array.Empty<ExportSourceFilter>());
                Destinations.Clear();
                foreach (ExportDestination destination in loadedConfiguration.Destinations ?? Array.Empty<ExportDestination>())
                {
                    if (destination.TryGetModelDataExporter(Document, out IModelDataExportDestination exporter))
                    {
                        destination.FinalizeAndUpdateModelData(exporter);
                    }

                    Destinations.Add(destination);
                }

                DestinationSheetDynamicNameTextEdit.Text = loadedConfiguration.SheetNameParameter;
                DestinationViewDynamicNameTextEdit.Text = loadedConfiguration.ViewNameParameter;
                AppendDateCheckEdit.Checked = loadedConfiguration.AppendDate;
                AppendTimeCheckEdit.Checked = loadedConfiguration.AppendTime;
                ShowDWFOptions((loadedConfiguration.DWFOptions ?? new ModelDataExportOptions<DWFExportOptions>()).Deserialize());
                ShowIFCOptions((loadedConfiguration.IFCOptions ?? new ModelDataExportOptions<IFCExportOptions>()).Deserialize());
                ShowNWCOptions((loadedConfiguration.NWCOptions ?? new ModelDataExportOptions<NavisworksExportOptions>()).Deserialize());
            }
        }

        /// <summary>
        /// The exporter types: every class of the add-in that is an export destination and can be
        /// made without arguments, and the types registered through the API.
        /// </summary>
        internal static IEnumerable<Type> discoverExporters()
        {
            Type[] types;
            try
            {
                types = typeof(ExportUtilityDialog).Assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException exception)
            {
                // Types whose references cannot be loaded here are left out; the rest are kept.
                types = exception.Types.Where(type => type != null).ToArray();
            }

            return types
                .Where(type => type.IsClass && !type.IsAbstract && typeof(IModelDataExportDestination).IsAssignableFrom(type) && type.GetConstructor(Type.EmptyTypes) != null)
                .Concat(API.ModelDataExporters)
                .Distinct()
                .ToArray();
        }

        /// <summary>
        /// The exporters by their Id.
        /// </summary>
        private Dictionary<string, IModelDataExportDestination> GetDestinationDictionary() => ExporterInstances;

        private static string FormatPathMessage(IModelDataExportDestination destination, string path) => string.Format(Resources.PublishPathFormat, destination.Name, path);

        /// <summary>
        /// A changed destination row shows its location as its exporter reads it, with the
        /// problem the exporter reports.
        /// </summary>
        private void DestinationsGridView_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (DestinationsGridView.GetRow(e.RowHandle) is ExportDestination destination
                && destination.TryGetModelDataExporter(Document, out IModelDataExportDestination exporter))
            {
                destination.FinalizeAndUpdateModelData(exporter);
                ChangeTrackerGrid.IsTrackerValid(destination);
            }
        }

        private DWFExportOptions ReadDWFOptions() => new DWFExportOptions
        {
            PaperFormat = ReadEnum<ExportPaperFormat>(OptionsDWFPaperFormatLookUpEdit),
            Landscape = ReadEnum<PageOrientationType>(OptionsDWFOrientationLookUpEdit) == PageOrientationType.Landscape,
            ImageQuality = ReadEnum<DWFImageQuality>(OptionsDWFImageQualityLookUpEdit),
            CropBoxVisible = OptionsDWFCropBoxVisibleCheckEdit.Checked,
            ExportingAreas = OptionsDWFExportAreasCheckEdit.Checked,
            ExportObjectData = OptionsDWFExportObjectDataCheckEdit.Checked,
            ExportTexture = OptionsDWFExportTextureCheckEdit.Checked,
        };

        private void ShowDWFOptions(DWFExportOptions options)
        {
            OptionsDWFPaperFormatLookUpEdit.EditValue = options.PaperFormat.ToString();
            OptionsDWFOrientationLookUpEdit.EditValue = (options.Landscape ? PageOrientationType.Landscape : PageOrientationType.Portrait).ToString();
            OptionsDWFImageQualityLookUpEdit.EditValue = options.ImageQuality.ToString();
            OptionsDWFCropBoxVisibleCheckEdit.Checked = options.CropBoxVisible;
            OptionsDWFExportAreasCheckEdit.Checked = options.ExportingAreas;
            OptionsDWFExportObjectDataCheckEdit.Checked = options.ExportObjectData;
            OptionsDWFExportTextureCheckEdit.Checked = options.ExportTexture;
        }

        private IFCExportOptions ReadIFCOptions() => new IFCExportOptions
        {
            FileVersion = ReadEnum<IFCVersion>(OptionsIFCFileVersionLookUpEdit),
            SpaceBoundaryLevel = (int)OptionsIFCSpaceBoundaryLevelSpinEdit.Value,
            AllowWallSplitting = OptionsIFCAllowWallSplittingCheckEdit.Checked,
            ExportBaseQuantities = OptionsIFCExportBaseQuantitiesCheckEdit.Checked,
        };

        private void ShowIFCOptions(IFCExportOptions options)
        {
            OptionsIFCFileVersionLookUpEdit.EditValue = options.FileVersion.ToString();
            OptionsIFCSpaceBoundaryLevelSpinEdit.Value = options.SpaceBoundaryLevel;
            OptionsIFCAllowWallSplittingCheckEdit.Checked = options.AllowWallSplitting;
            OptionsIFCExportBaseQuantitiesCheckEdit.Checked = options.ExportBaseQuantities;
        }

        private NavisworksExportOptions ReadNWCOptions() => new NavisworksExportOptions
        {
            Coordinates = ReadEnum<NavisworksCoordinates>(OptionsNWCCoordinatesLookUpEdit),
            FacetingFactor = (double)OptionsNWCFacetingFactorSpinEdit.Value,
            Parameters = ReadEnum<NavisworksParameters>(OptionsNWCParametersLookUpEdit),
            ConvertElementProperties = OptionsNWCConvertElementPropertiesCheckEdit.Checked,
            ConvertLights = OptionsNWCConvertLightsCheckEdit.Checked,
            ConvertLinkedCADFormats = OptionsNWCConvertLinkedCADFormatsCheckEdit.Checked,
            DivideFileIntoLevels = OptionsNWCDivideIntoLevelsCheckEdit.Checked,
            ExportElementIds = OptionsNWCExportElementIdsCheckEdit.Checked,
            ExportLinks = OptionsNWCExportLinksCheckEdit.Checked,
            ExportParts = OptionsNWCExportPartsCheckEdit.Checked,
            ExportRoomAsAttribute = OptionsNWCExportRoomAsAttributeCheckEdit.Checked,
            ExportRoomGeometry = OptionsNWCExportRoomGeometryCheckEdit.Checked,
            ExportUrlParameters = OptionsNWCExportUrlParametersCheckEdit.Checked,
            FindMissingMaterials = OptionsNWCFindMissingMaterialsCheckEdit.Checked,
        };

        private void ShowNWCOptions(NavisworksExportOptions options)
        {
            OptionsNWCCoordinatesLookUpEdit.EditValue = options.Coordinates.ToString();
            OptionsNWCFacetingFactorSpinEdit.Value = (decimal)options.FacetingFactor;
            OptionsNWCParametersLookUpEdit.EditValue = options.Parameters.ToString();
            OptionsNWCConvertElementPropertiesCheckEdit.Checked = options.ConvertElementProperties;
            OptionsNWCConvertLightsCheckEdit.Checked = options.ConvertLights;
            OptionsNWCConvertLinkedCADFormatsCheckEdit.Checked = options.ConvertLinkedCADFormats;
            OptionsNWCDivideIntoLevelsCheckEdit.Checked = options.DivideFileIntoLevels;
            OptionsNWCExportElementIdsCheckEdit.Checked = options.ExportElementIds;
            OptionsNWCExportLinksCheckEdit.Checked = options.ExportLinks;
            OptionsNWCExportPartsCheckEdit.Checked = options.ExportParts;
            OptionsNWCExportRoomAsAttributeCheckEdit.Checked = options.ExportRoomAsAttribute;
            OptionsNWCExportRoomGeometryCheckEdit.Checked = options.ExportRoomGeometry;
            OptionsNWCExportUrlParametersCheckEdit.Checked = options.ExportUrlParameters;
            OptionsNWCFindMissingMaterialsCheckEdit.Checked = options.FindMissingMaterials;
        }

        /// <summary>
        /// The enum value whose name the look-up edit holds (its keys are the values' names), or
        /// the enum's default.
        /// </summary>
        private static T ReadEnum<T>(LookUpEdit edit) where T : struct => Enum.TryParse(edit.EditValue as string, out T value) ? value : default(T);

        /// <summary>
        /// A row of the source items grid: a sheet or view of the model that can be exported.
        /// </summary>
        private sealed class SourceItem
        {
            /// <summary>
            /// The view the item stands for (its unique id).
            /// </summary>
            public string Source { get; set; }

            public string Type { get; set; }

            public string SubType { get; set; }

            public string Name { get; set; }

            public string Number { get; set; }
        }

        /// <summary>
        /// A row of the preview grid: a view, the name its output gets and the destinations it
        /// goes to.
        /// </summary>
        private sealed class PreviewItem
        {
            private View exportView;

            private ExportDestination[] destinations = Array.Empty<ExportDestination>();

            /// <summary>
            /// The view exported; setting it fills the type, sub type, name and number shown as
            /// for the source items.
            /// </summary>
            public View ExportView
            {
                get => exportView;
                set
                {
                    exportView = value;
                    SourceItem item = value == null ? new SourceItem() : CreateSourceItem(value);
                    Type = item.Type;
                    SubType = item.SubType;
                    Name = item.Name;
                    Number = item.Number;
                }
            }

            public string Type { get; private set; }

            public string SubType { get; private set; }

            public string Name { get; private set; }

            public string Number { get; private set; }

            public string OutputName { get; set; }

            /// <summary>
            /// The destinations the view goes to; never null.
            /// </summary>
            public ExportDestination[] Destinations
            {
                get => destinations;
                set => destinations = value ?? Array.Empty<ExportDestination>();
            }

            /// <summary>
            /// Whether the item is published: it goes to at least one destination.
            /// </summary>
            public bool Export => Destinations.Length > 0;
        }

        /// <summary>
        /// The state of one publish run: the items, the destinations they go to (Item1), those
        /// whose preparation failed (Item2) and the Excel ones completed after the export
        /// (Item3), the counts of the files published and the failures.
        /// </summary>
        private sealed class PublishContext
        {
            internal ExportUtilityDialog form;

            internal PreviewItem[] publishItems;

            internal ExportUtilityConfigurationData configuration;

            /// <summary>
            /// The folder the files are exported to before they are published; removed after the
            /// run.
            /// </summary>
            internal string tempPath;

            internal (HashSet<string> Item1, HashSet<string> Item2, HashSet<string> Item3) exporters;

            internal Dictionary<string, Dictionary<API.ModelDataExportFormat, int>> outputFormatSuccessCount;

            internal List<string> failureMessages;

            internal bool IsSelected(KeyValuePair<string, IModelDataExportDestination> destination) => exporters.Item1.Contains(destination.Key);

            internal bool HasSucceeded(KeyValuePair<string, IModelDataExportDestination> destination) => IsSelected(destination) && !exporters.Item2.Contains(destination.Key);

            internal bool IsExcelExport(KeyValuePair<string, IModelDataExportDestination> destination) => exporters.Item3.Contains(destination.Key);

            /// <summary>
            /// Exports each item in each format of its destinations and publishes the file there;
            /// a destination whose preparation failed is left out. A failure is recorded and the
            /// run goes on.
            /// </summary>
            internal void Export(ProgressTrackerDialog dialog)
            {
                Document document = DocumentProvider.ActiveDocument;
                Dictionary<string, IModelDataExportDestination> destinations = form.GetDestinationDictionary();

                for (int index = 0; index < publishItems.Length; index++)
                {
                    PreviewItem item = publishItems[index];
                    View view = item.ExportView;
                    dialog.SetInfo(item.OutputName);

                    foreach (ExportDestination destination in item.Destinations.Where(candidate => !exporters.Item2.Contains(candidate.ExportDestinationId)))
                    {
                        string message = null;
                        try
                        {
                            IModelDataExportDestination exporter = destinations[destination.ExportDestinationId];
                            var format = (API.ModelDataExportFormat)Enum.Parse(typeof(API.ModelDataExportFormat), destination.OutputFormat);
                            // The hooks get no format when they apply to every format.
                            API.ModelDataExportFormat? hookFormat = exporter.ModifiesViewForAllExporters ? (API.ModelDataExportFormat?)null : format;

                            exporter.ModifyViewBeforeGeneration(document, view, hookFormat, ref message);
                            string file = configuration.GetExportFileNameFromView(view, view.ViewType, format, tempPath);
                            if (exporter.PublishFile(document, view.UniqueId, destination.ModelData, file, ref message))
                            {
                                Dictionary<API.ModelDataExportFormat, int> counts = outputFormatSuccessCount[destination.ExportDestinationId];
                                counts[format] = (counts.TryGetValue(format, out int count) ? count : 0) + 1;
                            }
                            else
                            {
                                failureMessages.Add($"{item.OutputName}: {message}");
                            }

                            message = null;
                            exporter.ModifyViewAfterPublish(document, view, hookFormat, ref message);
                        }
                        catch (Exception exception)
                        {
                            Logger2.Instance.LogError(exception);
                            failureMessages.Add($"{item.OutputName}: {exception.Message}");
                        }
                    }

                    dialog.ReportProgress(index + 1);
                }
            }

            internal void DeleteTempPath()
            {
                if (Directory.Exists(tempPath))
                {
                    Directory.Delete(tempPath, true);
                }
            }
        }
    }
}
