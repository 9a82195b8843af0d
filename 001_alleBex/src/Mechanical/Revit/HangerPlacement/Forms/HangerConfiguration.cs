/*
 * Declares the controls and shared data of a hanger placement configuration dialog, and builds it.
 * The dialog derives from ValidatableForm and exposes HangerConfigurationData through
 * IConfigurationProvider. Hanger specifications and rod embed rows are kept in binding lists. A
 * service-name set and a service-to-hangers lookup are created in the constructor only after
 * InitializeComponent has run, so nothing that executes during InitializeComponent can use them.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using alleBex.Core.Extensions;
using alleBex.Core.Revit;
using alleBex.Core.Revit.ExtensibleStorage;
using alleBex.Core.Revit.UI;
using alleBex.Mechanical.Revit.HangerPlacement.Forms.HighLevel;
using alleBex.Mechanical.Revit.HangerPlacement.Utilities.Database;
using alleBex.Mechanical.Revit.HangerPlacement.Utilities.Database.Entities;
using alleBex.Mechanical.Revit.HangerPlacement.Utilities.Environment;
using alleBex.Mechanical.Revit.Properties;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace alleBex.Mechanical.Revit.HangerPlacement.Forms
{
    [SuppressMessage("ReSharper", "ArrangeThisQualifier")]
    [SuppressMessage("ReSharper", "SpecifyACultureInStringConversionExplicitly")]
    internal sealed partial class HangerConfiguration : ValidatableForm, IConfigurationProvider<HangerConfigurationData>, ICommandInfo
    {
        /// <summary>
        /// Declared as a char constant, so it can be passed straight to string.Split or string.Join
        /// without building a separator array.
        /// </summary>
        private const char IgnoreDelimiter = ';';

        /// <summary>
        /// Container field of the WinForms designer pattern; it stays null unless something assigns
        /// it.
        /// </summary>
        private IContainer components;
        private LabelControl ClashHighlightColorLabel;
        private CheckEdit CollisionAdjustmentEnabledCheckEdit;
        private TextEdit CollisionAdjustmentMaximumTextEdit;
        private LabelControl CollisionAdjustmentMaximumLabel;
        private TextEdit CollisionAdjustmentIntervalTextEdit;
        private LabelControl CollisionAdjustmentIntervalLabel;
        private GroupControl CollisionAdjustmentGroupControl;
        private ColorEdit ClashHighlightColorEdit;
        private XtraTabControl TabControl;
        private XtraTabPage HangerConfigurationTabPage;
        /// <summary>
        /// Fully qualified because only the Columns and Views namespaces of DevExpress.XtraGrid are
        /// imported, not DevExpress.XtraGrid itself.
        /// </summary>
        private DevExpress.XtraGrid.GridControl HangerGridControl;
        private XtraTabPage HangerOptionsTabPage;
        private ConfigurationFormAction FormAction;
        private XtraTabPage EmbedConfigurationTabPage;
        private DevExpress.XtraGrid.GridControl RodEmbedGridControl;
        private GridView RodEmbedGridView;
        private GridColumn RodEmbedNameGridColumn;
        private GridColumn RodEmbedRodSizeGridColumn;
        private GridColumn RodEmbedDepthGridColumn;
        private GridColumn RodEmbedRoundingGridColumn;
        private GridColumn RodEmbedFamilyNameGridColumn;
        private GridColumn RodEmbedFamilyTypeGridColumn;
        private GridColumn RodEmbedFamilyFilePathGridColumn;
        private RepositoryItemButtonEdit RodEmbedFamilyFilePathItemButtonEdit;
        private RepositoryItemComboBox RodEmbedRodSizeItemComboBox;
        private LabelControl CollisionToleranceLabelControl;
        private ComboBoxEdit CollisionToleranceComboBoxEdit;
        private CheckEdit CollisionAdjustmentHighlightCheckEdit;
        private CheckEdit UseHalfPerimeterCheckEdit;
        private TextEdit IgnoreListTextBox;
        private LabelControl IgnoreListLabel;
        private RepositoryItemComboBox HangersRepositoryItemComboBox;
        /// <summary>
        /// Fully qualified because DevExpress.XtraBars has no using directive in this file.
        /// </summary>
        private DevExpress.XtraBars.Bar HangerBar;
        private GridColumn RodEmbedDeckTypeGridColumn;
        private RepositoryItemComboBox RodEmbedDeckTypeItemComboBox;
        private XtraTabPage EmbedOptionTabPage;
        private GroupControl SourceInfoGroupControl;
        private GroupControl LinkedModelsGroupControl;
        private CheckedListBoxControl LinkedModelsCheckedListBoxControl;
        private CheckEdit IncludePrimaryModelAsSourceCheckEdit;
        private DevExpress.XtraBars.Bar RodEmbedBar;
        private FamilyTypeSelector FamilyTypeNames;
        private RepositoryItemComboBox RodEmbedFamilyTypeItemComboBox;
        /// <summary>
        /// Banded view whose columns can be grouped under the three GridBand fields declared below
        /// it.
        /// </summary>
        private BandedGridView HangerBandedGridView;
        private BandedGridColumn TypeGridColumn;
        private BandedGridColumn ServiceGridColumn;
        private BandedGridColumn MaterialGridColumn;
        private BandedGridColumn SizeGridColumn;
        private BandedGridColumn StraightSpacingGridColumn;
        private BandedGridColumn EndSpacingGridColumn;
        private BandedGridColumn JointSpacingGridColumn;
        private BandedGridColumn BranchSpacingGridColumn;
        private BandedGridColumn HangerGridColumn;
        private BandedGridColumn HangerWithInsulationGridColumn;
        /// <summary>
        /// The three bands split the banded hanger grid's header into groups of columns.
        /// </summary>
        private GridBand HangerApplyToGridBand;
        private GridBand HangerPlacementGridBand;
        private GridBand HangerTypesGridBand;

        /// <summary>
        /// BindingList raises ListChanged when rows are added, removed or changed, so a bound grid
        /// can follow edits. The setter is private, so only this class can swap in a new list.
        /// </summary>
        private BindingList<HangerSpecificationData> HangerData { get; set; }
        private BindingList<RodEmbedData> RodEmbedData { get; set; }
        /// <summary>
        /// A HashSet, so adding a service name twice keeps one entry. The property has no setter,
        /// so the set itself cannot be replaced after construction, but code in the same assembly
        /// can still change its contents.
        /// </summary>
        internal HashSet<string> ServiceNames { get; }

        /// <summary>
        /// Lookup table of service name to hanger names. In other words, the key will be a service
        /// name (not a service attribute code) and the value will an array of hanger names for
        /// that service.
        /// </summary>
        private Dictionary<string, string[]> ServiceHangersLookup { get; }

        /// <summary>
        /// Set this to change which tab is displayed when the dialog box opens.
        /// </summary>
        internal static ConfigurationTab TabStartupFocus { get; set; }

        /// <summary>
        /// Internal, so the dialog can only be created from inside this assembly.
        /// </summary>
        internal HangerConfiguration()
        {
            InitializeComponent();
            // Getter-only auto-properties can be assigned only in a constructor, so this line and
            // the next are the only places these two collections are set.
            ServiceNames = new HashSet<string>();
            // Starts empty. Each key is a service name, and each value is the array of hanger
            // names for that service.
            ServiceHangersLookup = new Dictionary<string, string[]>();
        }
    }
}
