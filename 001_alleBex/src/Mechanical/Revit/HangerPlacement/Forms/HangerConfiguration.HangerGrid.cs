using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Autodesk.Revit.DB;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using Talnelia.Autodesk.Revit.PublicDefinitions;

namespace alleBex.Mechanical.Revit.HangerPlacement.Forms
{
    // The members of the hanger configuration form that its other pieces use but none defines:
    // the services and hangers of the document, the handlers of the hanger grid, and the binding
    // that reloads deck types when the embed tab is shown.
    internal sealed partial class HangerConfiguration
    {
        private FormBinding binding;

        /// <summary>
        /// The services of the document's fabrication configuration, read once.
        /// </summary>
        private HashSet<string> SystemTypes
        {
            get
            {
                LoadServices();
                return ServiceNames;
            }
        }

        /// <summary>
        /// Set when only the model itself is a source of deck types, because no linked model is
        /// checked.
        /// </summary>
        private bool UseTargetModelOnly { get; set; }

        /// <summary>
        /// The dialog's OK button.
        /// </summary>
        private SimpleButton OkButton => FormAction.OKButton;

        /// <summary>
        /// Deck types are read again when the embed tab is next shown; setting this also attaches
        /// that reload to the tab changes.
        /// </summary>
        private bool refreshDeckTypeDataRequired
        {
            get => Binding.refreshDeckTypeDataRequired;
            set => Binding.refreshDeckTypeDataRequired = value;
        }

        private FormBinding Binding
        {
            get
            {
                if (binding == null)
                {
                    binding = new FormBinding { Owner = this };
                    TabControl.TabPageChanged += binding.HandleTabPageChanged;
                }
                return binding;
            }
        }

        /// <summary>
        /// The type names of the elements rods embed into (the structure inserts) in a document.
        /// </summary>
        internal static IEnumerable<string> DeckTypeReader(Document document)
        {
            return new FilteredElementCollector(document)
                .WhereElementIsNotElementType()
                .WherePasses(RodSizeCatalog.BuildCategoryFilter())
                .Select(element => document.GetElement(element.GetTypeId())?.Name)
                .Where(name => !string.IsNullOrEmpty(name))
                .Distinct();
        }

        /// <summary>
        /// The hangers of each service of the document, by service name.
        /// </summary>
        private Dictionary<string, string[]> GetHangersBySource()
        {
            LoadServices();
            return ServiceHangersLookup;
        }

        /// <summary>
        /// The choices of the bulk update of the hanger grid: the services, and the hangers of
        /// every service for both hanger columns.
        /// </summary>
        private Dictionary<GridColumn, IEnumerable<string>> GetHangerBulkUpdateValues()
        {
            string[] hangers = GetHangersBySource().Values.SelectMany(names => names).Distinct().OrderBy(name => name).ToArray();
            return new Dictionary<GridColumn, IEnumerable<string>>
            {
                [ServiceGridColumn] = SystemTypes.OrderBy(name => name).ToArray(),
                [HangerGridColumn] = hangers,
                [HangerWithInsulationGridColumn] = hangers,
            };
        }

        /// <summary>
        /// Reads the services of the active document and the hangers each offers, once.
        /// </summary>
        private void LoadServices()
        {
            if (ServiceNames.Count > 0)
            {
                return;
            }

            Document document = DocumentProvider.ActiveDocument;
            foreach (IGrouping<string, KeyValuePair<int, string>> service in RevitExtensions2.GetServiceNameLookup(document).GroupBy(pair => pair.Value))
            {
                ServiceNames.Add(service.Key);
                ServiceHangersLookup[service.Key] = service
                    .SelectMany(pair => RevitExtensions2.GetServiceNames(document, Toggle.On, pair.Key))
                    .Distinct()
                    .OrderBy(name => name)
                    .ToArray();
            }
        }

        /// <summary>
        /// A changed service offers other hangers, so the hanger list of the row is rebuilt.
        /// </summary>
        private void OnHangerCellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (e.Column == ServiceGridColumn)
            {
                LoadHangerOptions(e.RowHandle);
            }
        }

        /// <summary>
        /// An empty service or material shows as the catch-all text: it matches any.
        /// </summary>
        private void OnHangerCustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if ((e.Column == ServiceGridColumn || e.Column == MaterialGridColumn) && string.IsNullOrWhiteSpace(e.DisplayText))
            {
                e.DisplayText = HangerResources.ConfigurationCatchAllValueText;
            }
        }

        /// <summary>
        /// The hanger lists follow the service of the focused row.
        /// </summary>
        private void OnHangerFocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            LoadHangerOptions(e.FocusedRowHandle);
        }

        /// <summary>
        /// Opens on the tab asked for by <see cref="TabStartupFocus"/>.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            switch (TabStartupFocus)
            {
                case ConfigurationTab.HangerConfiguration:
                    TabControl.SelectedTabPage = HangerConfigurationTabPage;
                    break;
                case ConfigurationTab.EmbedConfiguration:
                    TabControl.SelectedTabPage = EmbedConfigurationTabPage;
                    break;
                case ConfigurationTab.HangerOptions:
                    TabControl.SelectedTabPage = HangerOptionsTabPage;
                    break;
            }
        }

        private void UpdateRodEmbedRow(RodEmbedData rodEmbed, int index)
        {
            Binding.UpdateRodEmbedRow(rodEmbed, index);
        }

        internal sealed partial class FormBinding
        {
            public HangerConfiguration Owner;

            public bool refreshDeckTypeDataRequired;
        }

        /// <summary>
        /// The reads of the form's lists through method groups, shared by every form.
        /// </summary>
        internal sealed class DelegateCache
        {
            public static readonly DelegateCache Labels = new DelegateCache();

            /// <summary>
            /// The depth a rod embed type goes into the structure: its embed depth parameter.
            /// </summary>
            internal double GetEmbedDepth(Element symbol) =>
                RevitExtensions2.GetParameterValueOrDefault(symbol, alleBex.Properties.Resources.RodEmbedDepthParameterName, 0.0, ParameterScope.Any);

            internal string GetDeckTypeSortKey(string deckType) => deckType;

            internal string GetService(HangerSpecificationData specification) => specification.ServiceName;

            /// <summary>
            /// A named service, not a blank one.
            /// </summary>
            internal bool IsServiceCandidate(string serviceName) => !string.IsNullOrWhiteSpace(serviceName);

            /// <summary>
            /// A service of its own, not the catch-all that matches any service.
            /// </summary>
            internal bool HasService(string serviceName) => serviceName != HangerResources.ConfigurationCatchAllValueText;
        }
    }
}
