/*
 * Sets up a DevExpress column view that edits ElementType2 items tied to a Revit document. The
 * static constructor fills one caption table per closed generic type, keyed by summary item type.
 * The instance constructor stores the grid, view, document and parent control, installs shared
 * default delegates, and subscribes the view's event handlers. It then builds a descriptor for
 * each column, applies navigator settings when asked, and attaches list-change and data-change
 * handlers last. The fields after the constructor hold optional hooks for duplication, bulk update
 * and comparison.
 */
using System.Linq;

namespace alleBex 
{
    internal sealed partial class BulkUpdateToolbar<ElementType2>
         where ElementType2 : new()
    {

        /// <summary>
        /// Static, so each closed BulkUpdateToolbar&lt;T&gt; has its own image list that all
        /// instances of that T share; GridNavigatorImages reads and writes it.
        /// </summary>
        private static System.Windows.Forms.ImageList navigatorImageList;

        /// <summary>
        /// Fixed at construction from inModelessWindow and read only through InModelessWindow.
        /// </summary>
        private readonly bool modelessWindow;
        /// <summary>
        /// The constructor never sets the duplicate button or its spacer, so both stay null until
        /// the DuplicateButton and DuplicateButtonSpacer setters run.
        /// </summary>
        private DevExpress.XtraEditors.NavigatorCustomButton duplicateButton;
        private DevExpress.XtraEditors.NavigatorCustomButton duplicateButtonSpacer;

        private readonly DevExpress.XtraGrid.GridControl gridControl;
        private readonly DevExpress.XtraGrid.Views.Base.ColumnView columnView;
        private readonly Autodesk.Revit.DB.Document revitDocument;

        /// <summary>
        /// Row tint comes from InstanceHolder0859 and column tint from
        /// ControlExtensions.PrimaryColor; both are captured once per instance and exposed
        /// read-only.
        /// </summary>
        private readonly System.Drawing.Color readOnlyRowTint;
        private readonly System.Drawing.Color readOnlyColumnTint;

        /// <summary>
        /// Built once in the constructor with ToDictionary, so two descriptors with the same
        /// GridColumn key would throw ArgumentException there.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<DevExpress.XtraGrid.Columns.GridColumn, ColumnDescriptor> columnSettings;
        /// <summary>
        /// Starts empty and is exposed internally through UserDefinedColumnInfo, so callers fill
        /// it; a null UnitCategory is a legal value.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<DevExpress.XtraGrid.Columns.GridColumn, System.Nullable<UnitCategory>> userColumnInfo;
        private readonly bool hasGridStates;
        private readonly System.Windows.Forms.Control parentControl;
        /// <summary>
        /// Starts as the shared cached IsEnabled delegate and can be replaced through
        /// ItemReadOnlyPredicate.
        /// </summary>
        private System.Func<ElementType2, bool> itemReadOnlyPredicate;
        /// <summary>
        /// Left false by the constructor and changed only through DimReadOnlyColumnsValue.
        /// </summary>
        private bool dimReadOnlyColumns;

        /// <summary>
        /// Both tracker columns stay null unless the constructor's tracker branch runs, so
        /// PendingStatusColumn and ErrorStatusColumn may return null.
        /// </summary>
        private readonly DevExpress.XtraGrid.Columns.GridColumn pendingStatusColumn;
        private readonly DevExpress.XtraGrid.Columns.GridColumn errorStatusColumn;
        /// <summary>
        /// Starts empty; nothing in the constructor adds to it.
        /// </summary>
        private readonly System.Collections.Generic.List<System.Action> executeBeforeShowList;

        private static readonly System.Collections.Generic.Dictionary<DevExpress.Data.SummaryItemType, string>
             summaryItemCaptions;


        /// <summary>
        /// Runs once per closed generic type, before first use, so every ElementType2 gets its own
        /// copy of the caption table.
        /// </summary>
        static BulkUpdateToolbar()
        {
            // Five entries go in with keys read from resource data, and the table is published to
            // the static field only once it is filled.
            var captions = Holder1123.Get();
            HeaderCodec.Invoke(captions, (DevExpress.Data.SummaryItemType)ResourceData.ReadInt32(28504), HolderZuluThree.Get());
            HeaderCodec.Invoke(captions, (DevExpress.Data.SummaryItemType)ResourceData.ReadInt32(28508), SelfHolder061.Get());
            HeaderCodec.Invoke(captions, (DevExpress.Data.SummaryItemType)ResourceData.ReadInt32(28512), ImageResourceLoader.Get());
            HeaderCodec.Invoke(captions, (DevExpress.Data.SummaryItemType)ResourceData.ReadInt32(28516), IvoryJuniper.Get());
            HeaderCodec.Invoke(captions, (DevExpress.Data.SummaryItemType)ResourceData.ReadInt32(28520), StaticHolder713.Get());

            BulkUpdateToolbar<ElementType2>.summaryItemCaptions = captions;
        }

        public BulkUpdateToolbar(
        DevExpress.XtraGrid.Views.Base.ColumnView view,
        Autodesk.Revit.DB.Document document,
        bool gridStates,
        System.Windows.Forms.Control parent,
        bool inModelessWindow,
        bool setupNavigator)
        {
            readOnlyRowTint = InstanceHolder0859.Get();
            readOnlyColumnTint = ControlExtensions.PrimaryColor;
            userColumnInfo = new System.Collections.Generic.Dictionary<DevExpress.XtraGrid.Columns.GridColumn, System.Nullable<UnitCategory>>();
            // Each ??= stores the delegate in DelegateCache only when that slot is null, so every
            // instance with the same ElementType2 reuses one delegate object.
            itemReadOnlyPredicate = BulkUpdateToolbar<ElementType2>.DelegateCache.ItemReadOnlyTest
                ??= BulkUpdateToolbar<ElementType2>.DelegateCache.Instance.IsEnabled;

            executeBeforeShowList = new System.Collections.Generic.List<System.Action>();

            afterDuplicateAction
                = BulkUpdateToolbar<ElementType2>.DelegateCache.ItemAssignAction
                ??= BulkUpdateToolbar<ElementType2>.DelegateCache.Instance.AssignItem;

            rowFilter
                = BulkUpdateToolbar<ElementType2>.DelegateCache.ItemEnabledTest
                ??= BulkUpdateToolbar<ElementType2>.DelegateCache.Instance.CanDelete;

            // Both the grid here and the handler at the end of the constructor come from
            // HolderTansy.Invoke on the same view.
            gridControl = HolderTansy.Invoke(view);
            columnView = view;

            modelessWindow = inModelessWindow;
            // A null document falls back to ColorizerSettingsKey.ActiveDocument.
            revitDocument = document ?? ColorizerSettingsKey.ActiveDocument;

            hasGridStates = gridStates;
            parentControl = parent;

            // UseParentControl reads Grid, so this check must follow the assignments of
            // gridControl and parentControl above; otherwise it would read null fields.
            if (this.UseParentControl && this.ParentControl == null)
                throw new System.ArgumentException("Parent control was not given, and Grid.LayoutMode != ColumnView.");

            // A view that is not a GridView yields null here, which skips tracker columns, cell
            // styling, custom drawing, editor selection and the two flag settings.
            var gridView = GridViewCaster2.AsGridView(this.View);
            if (gridView != null)
            {
                // Tracker columns are created only when the layout does not use the parent control
                // and SingletonHolder1255 returns true for the two resolved types.
                if (!this.UseParentControl
                     && SingletonHolder1255.Invoke(TypeResolver.Get(OpaqueTypeHandle.GetTypeHandle()), TypeResolver.Get(typeof(ElementType2).TypeHandle)))
                {
                    ChangeTrackerGrid.CreateTrackerColumns(gridView, out DevExpress.XtraGrid.Columns.GridColumn pendingColumn, out DevExpress.XtraGrid.Columns.GridColumn errorColumn);

                    this.pendingStatusColumn = pendingColumn;
                    this.errorStatusColumn = errorColumn;
                }

                InstanceHolder040.Invoke(gridView, this.OnRowCellStyle);
                StaticHolder1095.Invoke(gridView, this.OnCustomDrawCell);
                InstanceHolder101.Invoke(gridView, this.OnCustomRowCellEdit);
                // Each flag is true when its resource integer is nonzero.
                SingletonHolder0878.Invoke(StaticHolder121.Invoke(gridView), ResourceData.ReadInt32(28496) != 0);
                DefaultHolder86.Invoke(Emblem.Invoke(gridView), ResourceData.ReadInt32(28500) != 0);
            }

            // These handlers go on any ColumnView, not only GridView.
            InstanceHolder10218.Invoke(this.View, this.OnCustomColumnData);
            ServiceHolder422.Invoke(this.View, this.OnCurrentRowChanging);
            InstanceHolder662.Invoke(this.View, this.OnViewLoaded);
            InstanceHolder0888.Invoke(this.View, this.OnCellValueChanged);
            SelfHolder432.Invoke(this.View, this.OnCustomColumnSort);

            Message2.Invoke(this.View, this.OnEditorValidating);

            // Key and value selectors use the same DelegateCache pattern, so each descriptor is
            // keyed by a column the view reports.
            this.columnSettings
                = SingletonHolder0234.Invoke(view)
                .ToDictionary(
                    BulkUpdateToolbar<ElementType2>.DelegateCache.IdentityColumnSelector
                        ?? (BulkUpdateToolbar<ElementType2>.DelegateCache.IdentityColumnSelector = BulkUpdateToolbar<ElementType2>.DelegateCache.Instance.IdentityColumn),
                    BulkUpdateToolbar<ElementType2>.DelegateCache.ColumnWrapperFactory
                        ?? (BulkUpdateToolbar<ElementType2>.DelegateCache.ColumnWrapperFactory = BulkUpdateToolbar<ElementType2>.DelegateCache.Instance.CreateWrapper));

            // When setupNavigator is false, SetCommonSettings is not called, so the navigator
            // keeps whatever settings the grid already has.
            if (setupNavigator)
                this.SetCommonSettings();

            // Change listeners are attached last, after every field above is set, so no handler
            // they start runs against a half-built instance.
            this.AttachListChanged();
            InstanceHolder09413.Invoke(HolderTansy.Invoke(this.View), this.OnViewDataChanged);
        }

        /// <summary>
        /// Static accessor over navigatorImageList, shared per closed generic type.
        /// </summary>
        private static System.Windows.Forms.ImageList GridNavigatorImages
        {
            set
            {
                BulkUpdateToolbar<ElementType2>.navigatorImageList = value;
            }
            get
            {
                return BulkUpdateToolbar<ElementType2>.navigatorImageList;
            }
        }
        private bool InModelessWindow
        {
            get
            {
                return this.modelessWindow;
            }
        }
        private DevExpress.XtraEditors.NavigatorCustomButton DuplicateButton
        {
            set
            {
                this.duplicateButton = value;
            }
            get
            {
                return this.duplicateButton;
            }
        }

        private DevExpress.XtraEditors.NavigatorCustomButton DuplicateButtonSpacer
        {
            set
            {
                this.duplicateButtonSpacer = value;
            }
            get
            {
                return this.duplicateButtonSpacer;
            }
        }
        private DevExpress.XtraGrid.GridControl Grid
        {
            get
            {
                return this.gridControl;
            }
        }
        private DevExpress.XtraGrid.Views.Base.ColumnView View
        {
            get
            {
                return this.columnView;
            }
        }
        private Autodesk.Revit.DB.Document Document
        {
            get
            {
                return this.revitDocument;
            }
        }

        private System.Drawing.Color ReadOnlyRowColor
        {
            get
            {
                return this.readOnlyRowTint;
            }
        }
        private System.Drawing.Color ReadOnlyColumnColor
        {
            get
            {
                return this.readOnlyColumnTint;
            }
        }
        private System.Collections.Generic.Dictionary<DevExpress.XtraGrid.Columns.GridColumn, ColumnDescriptor> Columns
        {
            get
            {
                return this.columnSettings;
            }
        }
        internal System.Collections.Generic.Dictionary<DevExpress.XtraGrid.Columns.GridColumn, System.Nullable<UnitCategory>> UserDefinedColumnInfo
        {
            get
            {
                return this.userColumnInfo;
            }
        }
        private bool HasGridStates
        {
            get
            {
                return this.hasGridStates;
            }
        }
        private System.Windows.Forms.Control ParentControl
        {
            get
            {
                return this.parentControl;
            }
        }
        private System.Func<ElementType2, bool> ItemReadOnlyPredicate
        {
            get
            {
                return this.itemReadOnlyPredicate;
            }
            set
            {
                this.itemReadOnlyPredicate = value;
            }
        }
        private bool DimReadOnlyColumnsValue
        {
            get
            {
                return this.dimReadOnlyColumns;
            }
            set
            {
                this.dimReadOnlyColumns = value;
            }
        }
        public DevExpress.XtraGrid.Columns.GridColumn PendingStatusColumn
        {
            get
            {
                return this.pendingStatusColumn;
            }
        }
        public DevExpress.XtraGrid.Columns.GridColumn ErrorStatusColumn
        {
            get
            {
                return this.errorStatusColumn;
            }
        }
        private System.Collections.Generic.List<System.Action> ExecuteBeforeShow
        {
            get
            {
                return this.executeBeforeShowList;
            }
        }
        /// <summary>
        /// The constructor sets this to the shared cached AssignItem delegate; the remaining hook
        /// fields below get no value from the constructor.
        /// </summary>
        private System.Action<ElementType2, ElementType2> afterDuplicateAction;
        private System.Action<int> customDuplicateAction;
        private string bulkUpdateText;
        private System.Action<DevExpress.XtraGrid.Columns.GridColumn, object> bulkUpdateApplyHandler;
        private System.Action afterBulkUpdateHandler;
        private DevExpress.XtraGrid.Columns.GridColumn[] includeInBulkUpdateColumns;
        private DevExpress.XtraGrid.Columns.GridColumn[] excludeFromBulkUpdateColumns;
        /// <summary>
        /// Returns candidate string values per grid column.
        /// </summary>
        private System.Func<System.Collections.Generic.Dictionary<DevExpress.XtraGrid.Columns.GridColumn, System.Collections.Generic.IEnumerable<string>>> availableSelectionsProvider;
        /// <summary>
        /// Maps the edited items to Revit elements.
        /// </summary>
        private System.Func<System.Collections.Generic.IEnumerable<ElementType2>, System.Collections.Generic.IEnumerable<Autodesk.Revit.DB.Element>> compareDataSource;
        /// <summary>
        /// True when GridLayoutReader reports CachedControl for the grid; in that case the
        /// constructor requires a non-null parent and skips tracker columns.
        /// </summary>
        private bool UseParentControl
        {
            get
            {
                return GridLayoutReader.Invoke(Grid) == ControlSlot.CachedControl;
            }
        }
        private DevExpress.XtraEditors.NavigatorCustomButton dataTableButton;
        /// <summary>
        /// The constructor sets this to the shared cached CanDelete delegate.
        /// </summary>
        private System.Func<ElementType2, bool> rowFilter;
    }
}
