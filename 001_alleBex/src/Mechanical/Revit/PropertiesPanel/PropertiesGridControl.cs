/*
 * Shows parameters of the selected Revit fabrication elements in a DevExpress vertical grid and
 * turns each edit into a task queued on ParameterUpdaterApp.ParameterUpdateEvent. The constructor
 * hands the designer controls to the base PropertiesModeControl members, sets up the shared
 * repository editors, and builds a refresh drop-down whose three items all queue an
 * ElementParameterUpdate. UpdateSelection keeps only fabrication-category ids before calling
 * SetControlVisibility. SubscribeEvents detaches the grid's change handlers, reloads the
 * selection, then reattaches them, so filling the grid does not itself queue updates. Cell edits
 * on record 0 become dimension, connector or plain parameter setters depending on a prefix in the
 * row name, while edits on a second record add or remove carry-over parameter names.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.Rows;
using alleBex.Core.Revit.Spooling.Forms;
using alleBex.Mechanical.Properties;
using StorageType = Autodesk.Revit.DB.StorageType;

namespace alleBex.Mechanical.Revit.PropertiesPanel;

internal sealed partial class PropertiesGridControl : PropertiesModeControl
{
    private const string DuplicateParameterNameKey = "DUPLICATE_";
    /// <summary>
    /// Row names carrying this prefix are treated as connector parameters;
    /// PropertiesGrid_CellValueChanged cuts off the prefix's length to get the parameter name.
    /// </summary>
    private const string ConnectorPrefix = "#CONNECTOR#";
    /// <summary>
    /// Row names carrying this prefix are parsed as lengths and sent as a DimensionValueTask, e.g.
    /// "#DIMENSION#Width" yields the parameter name "Width".
    /// </summary>
    private const string DimensionPrefix = "#DIMENSION#";

    private IContainer components;
    private VGridControl PropertiesGrid;
    private SimpleButton ApplyButton;
    private RepositoryItemTextEdit PropertyValueRepositoryItemTextEdit;
    private RepositoryItemCheckEdit CarryOverRepositoryItemCheckEdit;
    private ToolTipController ToolTipController;
    private LabelControl LimitationsReachedLabelControl;
    private PanelControl LimitationsReachedPanelControl;
    private SimpleButton RunWithoutLimitationSimpleButton;
    private LabelControl SelectionInfoLabelControl;
    private RepositoryItemLookUpEdit ConnectorRepositoryItemLookUpEdit;
    private PersistentRepository PersistentRepository;
    private RepositoryItemTextEdit LengthRepositoryItemTextEdit;
    private DropDownButton RefreshDropDownButton;
    private RepositoryItemButtonEdit ViewAncillariesRepositoryItemButtonEdit;

    public PropertiesGridControl()
    {
        // Must run first: every assignment below reads designer-created fields, which are null
        // until InitializeComponent has built them.
        InitializeComponent();

        GridControl = PropertiesGrid;
        SelectionInfoLabel = SelectionInfoLabelControl;
        LimitationsReachedPanel = LimitationsReachedPanelControl;
        LimitationsReachedLabel = LimitationsReachedLabelControl;
        RunWithoutLimitationButton = RunWithoutLimitationSimpleButton;
        InitializeViewSelection();

        ApplyButton.Enabled = ResourceData.ReadInt32(57948) != 0;
        BuyOutCheckBox.GlyphAlignment = (HorzAlignment)ResourceData.ReadInt32(57952);
        BuyOutCheckBox.Caption = PropertiesResources.AttributeYes + StringResource.ReadString(276534) + PropertiesResources.AttributeNo;
        BuyOutCheckBox.AllowGrayed = ResourceData.ReadInt32(57956) != 0;
        BuyOutCheckBox.ValueChecked = ResourceData.ReadInt32(57960);
        BuyOutCheckBox.ValueUnchecked = ResourceData.ReadInt32(57964);
        // BuyOutCheckBox is created in code rather than by the designer, so it has to be
        // registered with the grid here before rows can use it.
        PropertiesGrid.RepositoryItems.Add(BuyOutCheckBox);

        PropertiesGrid.RecordCellStyle += PropertiesGrid_RecordCellStyle;
        // The buy-out, service-name and connector editors share PropertiesGrid_KeyPress, whose
        // (object, EventArgs) signature lets it serve these different events; it only updates
        // ApplyButton.Enabled.
        BuyOutCheckBox.CheckedChanged += PropertiesGrid_KeyPress;
        ServiceNameComboBox.SelectedIndexChanged += PropertiesGrid_KeyPress;
        PackageContentsButton.ButtonClick += PackageContentsButton_Click;
        ToolTipController.GetActiveObjectInfo += ShowToolTip;

        // Each slot gets its own clone of the designer lookup editor, so every connector row has
        // an independent editor with its own handlers; the array length comes from ResourceData
        // when the property is initialised.
        for (var index = 0; index < ConnectorLookUpEdits.Length; index++)
        {
            ConnectorLookUpEdits[index] = (RepositoryItemLookUpEdit)ConnectorRepositoryItemLookUpEdit.Clone();
            ConnectorLookUpEdits[index].EditValueChanged += PropertiesGrid_KeyPress;
            ConnectorLookUpEdits[index].QueryCloseUp += ConnectorLookUpEdit_Closing;
        }

        // NullText makes the button editor show the ancillary command's name when the cell has no
        // value.
        ViewAncillariesRepositoryItemButtonEdit.NullText = new FabricationAncillaryCommand().CommandName;

        ViewAncillariesRepositoryItemButtonEdit.ButtonClick +=
            (_, _) => FabricationAncillaryCommand.ListAncillaryUsages(SelectedElements);

        // The BarManager is registered in components, so Dispose releases it together with the
        // other owned components.
        var barManager = new BarManager(components);
        barManager.Form = this;

        var originalMenuItem = new BarButtonItem(barManager, PropertiesResources.RefreshScope_Project);

        originalMenuItem.ItemClick += MainContextMenuStrip_ItemClicked;

        var smartLengthEditingMenuItem = new BarButtonItem(barManager, PropertiesResources.RefreshScope_Selected);

        smartLengthEditingMenuItem.ItemClick += MainContextMenuStrip_ItemClicked;

        var specialMenuItems = new BarButtonItem(barManager, PropertiesResources.RefreshScope_View);

        specialMenuItems.ItemClick += MainContextMenuStrip_ItemClicked;

        var menu = new PopupMenu(barManager);

        // The menu takes every item the BarManager holds, which are the three buttons created
        // above, in creation order; all three share one handler that uses the clicked item's
        // caption as the update scope.
        menu.AddItems(((IEnumerable<BarItem>)barManager.Items).ToArray());

        RefreshDropDownButton.DropDownControl = menu;

        RefreshDropDownButton.ImageOptions.Image = ResourceImages.ResourceImage143749;

        // A click on the button body also opens the drop-down, so the menu opens whichever part of
        // the button is pressed.
        RefreshDropDownButton.Click += (_, _) => RefreshDropDownButton.ShowDropDown();
    }

    /// <summary>
    /// Starts as an empty list so SubscribeEvents can call Clear before any selection has been
    /// loaded.
    /// </summary>
    private IList<Element> SelectedElements { get; set; } = new List<Element>();

    private RepositoryItemCheckEdit BuyOutCheckBox { get; } = new();

    private RepositoryItemComboBox ServiceNameComboBox { get; } = new();

    private RepositoryItemComboBox StatusComboBox { get; } = new();

    private RepositoryItemButtonEdit PackageContentsButton { get; } = new();

    private RepositoryItemLookUpEdit[] ConnectorLookUpEdits { get; } =
        new RepositoryItemLookUpEdit[ResourceData.ReadInt32(57944)];

    public override bool IsAvailable => ResourceData.ReadInt32(57552) != 0;

    public override void RegisterCommands()
    {
        var builder = EventBuilder.Instance;
        // The subscription key is a resource prefix plus the command name; raising it opens the
        // project-parameter configuration form for the current document.
        var commandName = StringResource.ReadString(102588) + new ManageProjectParametersCommand().CommandName;
        builder.Subscribe(commandName,
            () => RevitConfigurationExtensions.ShowConfigurationForm<ManageProjectParameterData>(DocumentProvider.Document));
    }

    protected override void SubscribeEvents()
    {
        // Order matters: the handlers are removed before RefreshSelection so values written into
        // the grid while loading do not raise CellValueChanged and queue setters. Removing before
        // adding also keeps a single subscription when this runs again, for example as the
        // OnCompleted callback of a refresh.
        SelectedElements.Clear();
        PropertiesGrid.CellValueChanged -= PropertiesGrid_CellValueChanged;
        PropertiesGrid.KeyPress -= PropertiesGrid_KeyPress;
        RefreshSelection(ExceptionHandlerHolder.ErrorHandler);
        ApplyButton.Enabled = ResourceData.ReadInt32(57556) != 0;
        PropertiesGrid.CellValueChanged += PropertiesGrid_CellValueChanged;
        PropertiesGrid.KeyPress += PropertiesGrid_KeyPress;
    }

    public override void UpdateSelection(ICollection<ElementId> elementIds)
    {
        // Without a ready project the control only changes Enabled and returns, leaving the grid
        // contents untouched.
        if (!ProxyFiles.IsAnyProjectReady)
        {
            Enabled = ResourceData.ReadInt32(57560) != 0;
            return;
        }

        // An empty id collection skips the collector and goes to SetControlVisibility unchanged;
        // otherwise only elements passing the fabrication category filter remain.
        if (elementIds.Any())
        {
            elementIds = new FilteredElementCollector(DocumentProvider.Document, elementIds)
                .WherePasses(RevitExtensions2.CreateCategoryFilter(CategoryFilters.FabricationCategories))
                .ToElementIds();
        }

        SetControlVisibility(elementIds);
    }

    private void ShowToolTip(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
    {
        if (e.SelectedControl.Equals(PropertiesGrid))
        {
            // The tooltip appears only over a MultiEditorRow whose property count exceeds the
            // configured threshold, and it shows the ReadMore text.
            var hit = PropertiesGrid.CalcHitInfo(e.ControlMousePosition);
            if (hit.Row is MultiEditorRow row)
            {
                var properties = row.PropertiesCollection;
                if (properties is not null)
                {
                    if (properties.Count > ResourceData.ReadInt32(57564))
                    {
                        e.Info = new ToolTipControlInfo(row, PropertiesResources.ReadMore);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Converts edited cell text to the row's unbound type. Integer accepts boolean text first by
    /// swapping in resource strings, then needs int.TryParse; Decimal needs double.TryParse, which
    /// follows the current culture. Any other type keeps the raw string and always succeeds: with
    /// useDimension it tries project units, then metric, and if neither parses the text itself is
    /// returned. On failure readValue is "" and false is returned, e.g. "abc" for an Integer row.
    /// </summary>
    private static bool Read(UnboundColumnType unboundColumnType,
        string value,
        bool useDimension,
        out object readValue)
    {
        if (unboundColumnType == UnboundColumnType.Integer)
        {
            if (RevitExtensions2.TryParseBool(value, out var boolValue))
            {
                value = boolValue ? StringResource.ReadString(33581) : StringResource.ReadString(33578);
            }

            if (!int.TryParse(value, out var intValue))
            {
                readValue = "";
                return false;
            }

            readValue = intValue;
            return true;
        }

        if (unboundColumnType == UnboundColumnType.Decimal)
        {
            if (!double.TryParse(value, out var doubleValue))
            {
                readValue = "";
                return false;
            }

            readValue = doubleValue;
            return true;
        }

        readValue = value;

        if (useDimension)
        {
            if (RevitExtensions2.TryParseLength(value, DocumentProvider.Document, UnitFormat.Project, out var length)
                || RevitExtensions2.TryParseLength(value, DocumentProvider.Document, UnitFormat.Metric, out length))
            {
                readValue = length;
            }
        }

        return true;
    }

    private void PropertiesGrid_KeyPress(object sender, EventArgs e)
    {
        ApplyButton.Enabled = ResourceData.ReadInt32(57832) != 0;
    }

    private void PackageContentsButton_Click(object sender, ButtonPressedEventArgs e)
    {
        // The Tag holds the sheet collection behind the button; the dialog is modal to the Revit
        // main window and is disposed by the using block.
        using (var packageContentsDialog =
               new PackageContentsDialog(EnumerableExtensions.ToTypedList<SheetInfo>((IEnumerable)PackageContentsButton.Tag)))
        {
            ControlExtensions.InitializeForm(packageContentsDialog, new SheetSpoolCommand(),
                ResourceData.ReadInt32(57836) != 0);
            packageContentsDialog.ShowDialog(DocumentProvider.MainWindow);
        }
    }

    private static void PropertiesGrid_RecordCellStyle(object sender, GetCustomRowCellStyleEventArgs e)
    {
        // Only record 0 is restyled; every other record keeps the grid's default alignment.
        if (e.RecordIndex != 0)
        {
            return;
        }

        e.Appearance.TextOptions.HAlignment = (HorzAlignment)ResourceData.ReadInt32(57844);
    }

    private void PropertiesGrid_CellValueChanged(object sender, CellValueChangedEventArgs e)
    {
        // Record 0 holds parameter values. A value that still starts with the mixed-values
        // placeholder, after trimming, means the user did not enter anything new, so no task is
        // queued.
        if (e.RecordIndex == 0)
        {
            var stringValue = e.Value?.ToString() ?? string.Empty;
            if (StringExtensions.StartsWithOrdinal(stringValue.Trim(), GridPropertyData.EmptyValue))
            {
                return;
            }

            var parameterName = e.Row.Name;
            var caption = e.Row.Properties.Caption;

            // The property at the resource-defined index decides how the text is parsed; the
            // dimension prefix check switches on length parsing for dimension rows.
            if (!Read(((MultiEditorRow)e.Row).PropertiesCollection[ResourceData.ReadInt32(57852)].UnboundType,
                    stringValue, parameterName.Contains(DimensionPrefix), out var value))
            {
                Dialogs.ShowError(
                    string.Format(PropertiesResources.InvalidTypeError, e.Row.Properties.UnboundType, e.Row.Properties.Caption),
                    PropertiesResources.InvalidTypeErrorTitle);
                return;
            }

            if (parameterName.Contains(DimensionPrefix))
            {
                parameterName = parameterName.Substring(DimensionPrefix.Length);
                // A dimension edit applies only to the first selected element, cast to
                // FabricationPart, with the definition taken from the row's Tag.
                ParameterUpdaterApp.ParameterUpdateEvent.Subscribe(new DimensionValueTask((FabricationDimensionDefinition)e.Row.Tag)
                {
                    RowDisplayText = caption,
                    ParameterName = parameterName,
                    ValueString = value.ToString(),
                    Part = (FabricationPart)SelectedElements.First()
                });
            }
            else if (parameterName.Contains(ConnectorPrefix))
            {
                // Connector values are parsed again from the raw text as integers; non-integer
                // text is dropped without an error message. The row's Tag holds the connector
                // index.
                if (!int.TryParse(stringValue, out var connectorValue))
                {
                    return;
                }

                parameterName = parameterName.Substring(ConnectorPrefix.Length);
                ParameterUpdaterApp.ParameterUpdateEvent.Subscribe(new ConnectorParameterSetter
                {
                    Elements = SelectedElements,
                    RowDisplayText = caption,
                    ParameterName = parameterName,
                    ParameterValue = connectorValue.ToString(),
                    ConnectorIndex = (int)e.Row.Tag
                });
            }
            else
            {
                // Plain parameters go to every selected element as the text of the parsed value,
                // e.g. an integer 5 becomes "5".
                ParameterUpdaterApp.ParameterUpdateEvent.Subscribe(new ElementParameterSetter
                {
                    Elements = SelectedElements,
                    RowDisplayText = caption,
                    ParameterName = parameterName,
                    ParameterValue = value.ToString()
                });
            }
        }
        else if (e.RecordIndex == ResourceData.ReadInt32(57848))
        {
            // A HashSet is used so that adding a name already present or removing one that is
            // absent leaves the set unchanged; the whole resulting list replaces the stored
            // carry-over names.
            var carryOverNames =
                new HashSet<string>(FabricationExtensions.GetPropertiesData(DocumentProvider.Document).CarryOverValuesParameterNames);
            string description;
            if ((bool)e.Value)
            {
                description = string.Format(PropertiesResources.CarryOverAddProperty, e.Row.Name);
                carryOverNames.Add(e.Row.Name);
            }
            else
            {
                description = string.Format(PropertiesResources.CarryOverRemoveProperty, e.Row.Name);
                carryOverNames.Remove(e.Row.Name);
            }

            ParameterUpdaterApp.ParameterUpdateEvent.Subscribe(new CarryOverParameterTask
            {
                CarryOverParameterNames = carryOverNames.ToArray(),
                ChangeDescription = description
            });
        }

        // Runs after either branch and after edits on any other record, but not after the early
        // returns above.
        ApplyButton.Enabled = ResourceData.ReadInt32(57856) != 0;
    }

    private static void ConnectorLookUpEdit_Closing(object sender, CancelEventArgs e)
    {
        var lookUpEdit = sender as LookUpEdit;
        bool cancel;
        if (lookUpEdit is null)
        {
            cancel = ResourceData.ReadInt32(57860) != 0;
        }
        else
        {
            var editValue = lookUpEdit.EditValue;
            // Three states: null when there is no EditValue, otherwise whether its text is empty.
            // A null never equals the bool flag, so in that case isEmpty == expected is false and
            // cancel depends only on the second flag.
            bool? isEmpty = editValue is null
                ? (bool?)null
                : StringExtensions.IsNullOrEmpty(editValue.ToString());
            var expected = ResourceData.ReadInt32(57864) != 0;
            cancel = (isEmpty == expected) == (ResourceData.ReadInt32(57868) != 0);
        }

        if (cancel)
        {
            e.Cancel = ResourceData.ReadInt32(57872) != 0;
        }
    }

    private void ApplyButton_Click(object? sender, EventArgs e)
    {
    }

    private void MainContextMenuStrip_ItemClicked(object? sender, ItemClickEventArgs e)
    {
        // The clicked item's caption is sent as the update scope, and OnCompleted reruns
        // SubscribeEvents so the grid reloads after the update finishes.
        ParameterUpdaterApp.ParameterUpdateEvent.Subscribe(new ElementParameterUpdate
        {
            UpdateScope = e.Item.Caption,
            ElementIds = SelectedElementIds,
            OnCompleted = SubscribeEvents
        });
    }

    private static GridPropertyData GetGridProperty(string fieldName, bool alwaysShow)
    {
        // Name and AlwaysShow are init-only, so a GridPropertyData's identity is fixed here, while
        // StringValue and Type stay settable afterwards.
        return new GridPropertyData { Name = fieldName, AlwaysShow = alwaysShow };
    }

    protected override void Dispose(bool disposing)
    {
        // Disposing components releases the BarManager, tooltip controller and persistent
        // repository that were registered with it.
        if (disposing)
        {
            if (components != null)
            {
                components.Dispose();
            }
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout: each control is bracketed by BeginInit/EndInit and
    /// SuspendLayout/ResumeLayout so its properties are applied together; names and layout values
    /// come from the resource manager.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        var resources = new ComponentResourceManager(typeof(PropertiesGridControl));
        PropertiesGrid = new VGridControl();
        PersistentRepository = new PersistentRepository(components);
        PropertyValueRepositoryItemTextEdit = new RepositoryItemTextEdit();
        CarryOverRepositoryItemCheckEdit = new RepositoryItemCheckEdit();
        ConnectorRepositoryItemLookUpEdit = new RepositoryItemLookUpEdit();
        LengthRepositoryItemTextEdit = new RepositoryItemTextEdit();
        ViewAncillariesRepositoryItemButtonEdit = new RepositoryItemButtonEdit();
        ToolTipController = new ToolTipController(components);
        ApplyButton = new SimpleButton();
        LimitationsReachedLabelControl = new LabelControl();
        LimitationsReachedPanelControl = new PanelControl();
        RunWithoutLimitationSimpleButton = new SimpleButton();
        SelectionInfoLabelControl = new LabelControl();
        RefreshDropDownButton = new DropDownButton();
        ((ISupportInitialize)PropertiesGrid).BeginInit();
        ((ISupportInitialize)PropertyValueRepositoryItemTextEdit).BeginInit();
        ((ISupportInitialize)CarryOverRepositoryItemCheckEdit).BeginInit();
        ((ISupportInitialize)ConnectorRepositoryItemLookUpEdit).BeginInit();
        ((ISupportInitialize)LengthRepositoryItemTextEdit).BeginInit();
        ((ISupportInitialize)ViewAncillariesRepositoryItemButtonEdit).BeginInit();
        ((ISupportInitialize)LimitationsReachedPanelControl).BeginInit();
        LimitationsReachedPanelControl.SuspendLayout();
        SuspendLayout();
        //
        // PropertiesGrid
        //
        resources.ApplyResources(PropertiesGrid, StringResource.ReadString(116776));
        PropertiesGrid.Cursor = Cursors.Default;
        PropertiesGrid.ExternalRepository = PersistentRepository;
        PropertiesGrid.Name = StringResource.ReadString(116776);
        PropertiesGrid.RepositoryItems.AddRange(new RepositoryItem[]
        {
            PropertyValueRepositoryItemTextEdit,
            CarryOverRepositoryItemCheckEdit,
            ConnectorRepositoryItemLookUpEdit,
            LengthRepositoryItemTextEdit,
            ViewAncillariesRepositoryItemButtonEdit
        });
        PropertiesGrid.ToolTipController = ToolTipController;
        //
        // PropertyValueRepositoryItemTextEdit
        //
        resources.ApplyResources(PropertyValueRepositoryItemTextEdit, StringResource.ReadString(276026));
        PropertyValueRepositoryItemTextEdit.Name = StringResource.ReadString(276026);
        //
        // CarryOverRepositoryItemCheckEdit
        //
        resources.ApplyResources(CarryOverRepositoryItemCheckEdit, StringResource.ReadString(276097));
        CarryOverRepositoryItemCheckEdit.Name = StringResource.ReadString(276097);
        //
        // ConnectorRepositoryItemLookUpEdit
        //
        resources.ApplyResources(ConnectorRepositoryItemLookUpEdit, StringResource.ReadString(276162));
        ConnectorRepositoryItemLookUpEdit.Buttons.AddRange(new EditorButton[]
        {
            new EditorButton((ButtonPredefines)resources.GetObject(StringResource.ReadString(276229)))
        });
        ConnectorRepositoryItemLookUpEdit.Name = StringResource.ReadString(276162);
        //
        // LengthRepositoryItemTextEdit
        //
        resources.ApplyResources(LengthRepositoryItemTextEdit, StringResource.ReadString(276312));
        LengthRepositoryItemTextEdit.Name = StringResource.ReadString(276312);
        //
        // ViewAncillariesRepositoryItemButtonEdit
        //
        resources.ApplyResources(ViewAncillariesRepositoryItemButtonEdit, StringResource.ReadString(276369));
        ViewAncillariesRepositoryItemButtonEdit.Buttons.AddRange(new EditorButton[]
        {
            new EditorButton()
        });
        ViewAncillariesRepositoryItemButtonEdit.Name = StringResource.ReadString(276369);
        ViewAncillariesRepositoryItemButtonEdit.TextEditStyle = (TextEditStyles)ResourceData.ReadInt32(57916);
        //
        // ApplyButton
        //
        resources.ApplyResources(ApplyButton, StringResource.ReadString(144742));
        ApplyButton.Name = StringResource.ReadString(144742);
        ApplyButton.Click += ApplyButton_Click;
        //
        // LimitationsReachedLabelControl
        //
        resources.ApplyResources(LimitationsReachedLabelControl, StringResource.ReadString(116715));
        LimitationsReachedLabelControl.Appearance.Options.UseTextOptions = true;
        LimitationsReachedLabelControl.Appearance.TextOptions.VAlignment = (VertAlignment)ResourceData.ReadInt32(57924);
        LimitationsReachedLabelControl.Appearance.TextOptions.WordWrap = (WordWrap)ResourceData.ReadInt32(57928);
        LimitationsReachedLabelControl.Name = StringResource.ReadString(116715);
        //
        // LimitationsReachedPanelControl
        //
        resources.ApplyResources(LimitationsReachedPanelControl, StringResource.ReadString(116589));
        LimitationsReachedPanelControl.Controls.Add(RunWithoutLimitationSimpleButton);
        LimitationsReachedPanelControl.Controls.Add(LimitationsReachedLabelControl);
        LimitationsReachedPanelControl.Name = StringResource.ReadString(116589);
        //
        // RunWithoutLimitationSimpleButton
        //
        resources.ApplyResources(RunWithoutLimitationSimpleButton, StringResource.ReadString(116650));
        RunWithoutLimitationSimpleButton.Name = StringResource.ReadString(116650);
        //
        // SelectionInfoLabelControl
        //
        resources.ApplyResources(SelectionInfoLabelControl, StringResource.ReadString(116805));
        SelectionInfoLabelControl.Name = StringResource.ReadString(116805);
        //
        // RefreshDropDownButton
        //
        resources.ApplyResources(RefreshDropDownButton, StringResource.ReadString(276448));
        RefreshDropDownButton.Name = StringResource.ReadString(276448);
        //
        // PropertiesGridControl
        //
        resources.ApplyResources(this, StringResource.ReadString(19275));
        AutoScaleMode = (AutoScaleMode)ResourceData.ReadInt32(57932);
        Controls.Add(SelectionInfoLabelControl);
        Controls.Add(RefreshDropDownButton);
        Controls.Add(LimitationsReachedPanelControl);
        Controls.Add(ApplyButton);
        Controls.Add(PropertiesGrid);
        Name = StringResource.ReadString(276491);
        ((ISupportInitialize)PropertiesGrid).EndInit();
        ((ISupportInitialize)PropertyValueRepositoryItemTextEdit).EndInit();
        ((ISupportInitialize)CarryOverRepositoryItemCheckEdit).EndInit();
        ((ISupportInitialize)ConnectorRepositoryItemLookUpEdit).EndInit();
        ((ISupportInitialize)LengthRepositoryItemTextEdit).EndInit();
        ((ISupportInitialize)ViewAncillariesRepositoryItemButtonEdit).EndInit();
        ((ISupportInitialize)LimitationsReachedPanelControl).EndInit();
        LimitationsReachedPanelControl.ResumeLayout(false);
        ResumeLayout(false);
        PerformLayout();
    }

    /// <summary>
    /// Holds one parameter's name, text, storage type and whether it is always shown in the grid.
    /// </summary>
    private sealed class GridPropertyData
    {
        public GridPropertyData()
        {
        }

        /// <summary>
        /// The mixed-values placeholder text; PropertiesGrid_CellValueChanged compares edited text
        /// against it with an ordinal prefix match.
        /// </summary>
        public static string EmptyValue => PropertiesResources.MultipleValuesPlaceholder;

        public string Name { get; init; }

        public string StringValue { get; set; }

        public StorageType Type { get; set; }

        public bool AlwaysShow { get; init; }
    }

    private enum GridDataMode
    {
        FabPart,
        Spool,
        Element
    }

    private enum PropertyRowType
    {
        Standard,
        ReadOnly,
        Dimension,
        Connector,
        Ancillary
    }
}
