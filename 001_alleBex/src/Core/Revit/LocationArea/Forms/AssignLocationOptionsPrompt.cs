/*
 * Asks the user how far a location assignment should reach and returns that choice together with
 * the location data listed in the dialog. The constructor loads the location configuration and the
 * project's view sheets, turns the matching family instances into grid rows and drops invalid
 * rows. It then sets up three mutually exclusive options and attaches validation rules.
 * TryPromptForOptions shows the dialog modally and, only after OK, reads the chosen scope from the
 * check edits and the location data from the grid rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using DevExpress.Data.Filtering;
using DevExpress.LookAndFeel;
using DevExpress.Utils.ToolTipControl;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout.Utils;
using alleBex.Core.Revit.UI;

namespace alleBex.Core.Revit.LocationArea.Forms;

internal sealed class AssignLocationOptionsPrompt : ValidatableForm
{
    /// <summary>
    /// Returns false when the dialog closes with any result other than OK; the out values are then
    /// None and null.
    /// </summary>
    public static bool TryPromptForOptions( out SelectionScope selectionScope, out FamilyLocation[] existingLocations )
    {
        selectionScope = SelectionScope.None;
        existingLocations = null!;

        using var form = new AssignLocationOptionsPrompt();
        form.Text = new AssignLocationCommand().CommandName;
        ControlExtensions.InitializeForm( form, new AssignLocationCommand(), false );

        // The Revit owner window keeps the dialog modal over the host application.
        if ( form.ShowDialog( DocumentProvider.Owner ) != System.Windows.Forms.DialogResult.OK )
            return false;

        selectionScope = form.GetSelectionScopeFromCheckedEdits();
        // Each grid row carries its FamilyLocation in LocationData, so this copies that value out
        // of every row that GetDataRows yields from the lookup's view.
        existingLocations = [.. form.GetAllLocations().Select( x => x.LocationData )];

        return true;
    }

    /// <summary>
    /// Checked in a fixed order (entire project, selected areas, existing locations), so the first
    /// checked edit wins; None means nothing is checked, which the scope rule treats as invalid.
    /// </summary>
    private SelectionScope GetSelectionScopeFromCheckedEdits()
    {
        if ( UpdateEntireProjectCheckEdit.Checked )
            return SelectionScope.EntireProject;

        if ( UpdateSelectedAreasCheckEdit.Checked )
            return SelectionScope.SelectedLocations;

        if ( UpdateExistingLocationsCheckEdit.Checked )
            return SelectionScope.ExistingLocations;

        return SelectionScope.None;
    }

    private IEnumerable<LocationAreaData> GetAllLocations()
    {
        var editor = LocationsGridLookUpEdit.Properties;

        return ControlExtensions.GetDataRows<LocationAreaData>( editor.View );
    }

    /// <summary>
    /// The document must be available through DocumentProvider before this runs, because the
    /// configuration, the sheets and the family instances are all read from it.
    /// </summary>
    private AssignLocationOptionsPrompt()
    {
        InitializeComponent();

        var config = RevitConfigurationExtensions.LoadConfiguration<LocationConfigurationData>( DocumentProvider.Document );
        var viewSheets = new FilteredElementCollector( DocumentProvider.Document )
                .OfClass( typeof( ViewSheet ) )
                .Cast<ViewSheet>()
                .ToArray();

        var repo = LocationsGridLookUpEdit.Properties;

        // Rows failing IsValidLocation are filtered out before binding, so the grid, the display
        // text and the returned array never include them.
        var locations = FamilyLocation.GetFamilyInstances( DocumentProvider.Document, ElementFilterHolder2.Filter )
            .Select( v => new LocationAreaData( new FamilyLocation( v ), config, viewSheets ) )
            .Where( v => v.IsValidLocation )
            .ToArray();

        repo.DataSource = locations;

        // The empty instance only lets GetMemberName resolve property names for the column field
        // names.
        var locationTemplate = new LocationAreaData();
        repo.View.Columns.AddVisible( ReflectionExtensions.GetMemberName<LocationAreaData, string>( locationTemplate, v => v.LocationId ), Resources.LocationIdCaption );
        repo.View.Columns.AddVisible( ReflectionExtensions.GetMemberName<LocationAreaData, string>( locationTemplate, v => v.LocationName ), Resources.LocationNameCaption );
        repo.View.Columns.AddVisible( ReflectionExtensions.GetMemberName<LocationAreaData, string>( locationTemplate, v => v.Type ), Resources.LocationTypeCaption );
        repo.View.Columns.AddVisible( ReflectionExtensions.GetMemberName<LocationAreaData, string>( locationTemplate, v => v.LocationStatus ), Resources.LocationStatusCaption );
        // LocationData is added as a field but not shown, so the rows keep the value that
        // TryPromptForOptions later returns.
        repo.View.Columns.AddField( ReflectionExtensions.GetMemberName<LocationAreaData, FamilyLocation>( locationTemplate, v => v.LocationData ) );

        GridColumnHelpers.ToColumnBinder<LocationAreaData>( repo.PopupView, null, false, LocationsGridLookUpEdit, false, false );

        LocationsGridLookUpEdit.CustomDisplayText += LocationGridLookUpEditCustomDisplayText;

        // Ties the three options together through the shared holder so that only one of them is
        // checked at a time.
        ControlExtensions.EnforceSingleCheck(
            new[] { UpdateEntireProjectCheckEdit, UpdateSelectedAreasCheckEdit, UpdateExistingLocationsCheckEdit },
            CheckEditHolder.Instance );

        // Raised once here so the handlers attached above also run for this edit's initial state.
        ControlExtensions.InvokeCheckChanged( UpdateExistingLocationsCheckEdit );

        ControlExtensions.ShowToolTip( UpdateEntireProjectCheckEdit, DefaultToolTipController, UpdateEntireProjectCheckEdit, new[] { "Only one option can be selected." } );
        ControlExtensions.ShowToolTip( UpdateSelectedAreasCheckEdit, DefaultToolTipController, UpdateSelectedAreasCheckEdit, new[] { "Only one option can be selected." } );
        ControlExtensions.ShowToolTip( UpdateExistingLocationsCheckEdit, DefaultToolTipController, UpdateExistingLocationsCheckEdit, new[] { "Only one option can be selected." } );

        // Blocks confirmation until one scope option is checked.
        RevitDialog.Configure( this )
            .AddRule( () => GetSelectionScopeFromCheckedEdits() != SelectionScope.None, RevitDialog.IdInstanceProvider( UpdateScopeGroupControl ) );

        // When the existing-locations option is checked, the grid must hold at least one location;
        // otherwise a critical error is reported on that edit.
        RevitDialog.Configure( this )
            .CreateEditValidator<CheckEdit>( UpdateExistingLocationsCheckEdit, LabelRegistry.StatusLabel )
            .AddRule( _ => GetAllLocations().Any(), RevitDialog.IdInstanceProvider( UpdateExistingLocationsCheckEdit ), DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical )
            .AddCheckRule( UpdateExistingLocationsCheckEdit, true );
    }

    protected override void Dispose( bool disposing )
    {
        if ( disposing )
            components?.Dispose();

        base.Dispose( disposing );
    }

    /// <summary>
    /// Joins the location names with "; ", so rows named A and B read "A; B"; the joined text goes
    /// through DefaultIfEmpty with the no-locations resource.
    /// </summary>
    private void LocationGridLookUpEditCustomDisplayText( object? sender, CustomDisplayTextEventArgs e )
    {
        e.DisplayText = StringExtensions.DefaultIfEmpty( string.Join( "; ", GetAllLocations().Select( v => v.LocationData.Name ) ), Resources.NoLocationsSelected );
    }

    /// <summary>
    /// BeginInit and SuspendLayout are paired with EndInit and ResumeLayout at the end, so
    /// properties and layout apply as a batch.
    /// </summary>
    private void InitializeComponent()
    {
        var resources = new System.ComponentModel.ComponentResourceManager( typeof( AssignLocationOptionsPrompt ) );
        UpdateScopeGroupControl = new GroupControl();
        ExistingLocationsGroupControl = new GroupControl();
        UpdateExistingLocationsCheckEdit = new CheckEdit();
        LocationsGridLookUpEdit = new GridLookUpEdit();
        GridLookUpEditView = new GridView();
        UpdateSelectedAreasCheckEdit = new CheckEdit();
        UpdateEntireProjectCheckEdit = new CheckEdit();
        ConfigurationFormAction = new ConfigurationFormAction();
        ( ( System.ComponentModel.ISupportInitialize )UpdateScopeGroupControl ).BeginInit();
        UpdateScopeGroupControl.SuspendLayout();
        ( ( System.ComponentModel.ISupportInitialize )ExistingLocationsGroupControl ).BeginInit();
        ExistingLocationsGroupControl.SuspendLayout();
        ( ( System.ComponentModel.ISupportInitialize )UpdateExistingLocationsCheckEdit.Properties ).BeginInit();
        ( ( System.ComponentModel.ISupportInitialize )LocationsGridLookUpEdit.Properties ).BeginInit();
        ( ( System.ComponentModel.ISupportInitialize )GridLookUpEditView ).BeginInit();
        ( ( System.ComponentModel.ISupportInitialize )UpdateSelectedAreasCheckEdit.Properties ).BeginInit();
        ( ( System.ComponentModel.ISupportInitialize )UpdateEntireProjectCheckEdit.Properties ).BeginInit();
        SuspendLayout();
        // 
        // UpdateScopeGroupControl
        // 
        resources.ApplyResources( UpdateScopeGroupControl, "UpdateScopeGroupControl" );
        UpdateScopeGroupControl.Controls.Add( ExistingLocationsGroupControl );
        UpdateScopeGroupControl.Controls.Add( UpdateSelectedAreasCheckEdit );
        UpdateScopeGroupControl.Controls.Add( UpdateEntireProjectCheckEdit );
        UpdateScopeGroupControl.Name = "UpdateScopeGroupControl";
        // 
        // ExistingLocationsGroupControl
        // 
        resources.ApplyResources( ExistingLocationsGroupControl, "ExistingLocationsGroupControl" );
        ExistingLocationsGroupControl.Controls.Add( UpdateExistingLocationsCheckEdit );
        ExistingLocationsGroupControl.Controls.Add( LocationsGridLookUpEdit );
        ExistingLocationsGroupControl.Name = "ExistingLocationsGroupControl";
        // 
        // UpdateExistingLocationsCheckEdit
        // 
        resources.ApplyResources( UpdateExistingLocationsCheckEdit, "UpdateExistingLocationsCheckEdit" );
        UpdateExistingLocationsCheckEdit.Name = "UpdateExistingLocationsCheckEdit";
        UpdateExistingLocationsCheckEdit.Properties.AutoWidth = true;
        UpdateExistingLocationsCheckEdit.Properties.CheckBoxOptions.Style = CheckBoxStyle.SvgRadioButton1;
        UpdateExistingLocationsCheckEdit.Text = "Update certain locations within the project";
        // 
        // LocationsGridLookUpEdit
        // 
        resources.ApplyResources( LocationsGridLookUpEdit, "LocationsGridLookUpEdit" );
        LocationsGridLookUpEdit.Name = "LocationsGridLookUpEdit";
        LocationsGridLookUpEdit.Properties.Buttons.AddRange( new EditorButton[] { new EditorButton( ButtonPredefines.AddNew ) } );
        LocationsGridLookUpEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        LocationsGridLookUpEdit.Properties.View = GridLookUpEditView;
        // 
        // GridLookUpEditView
        // 
        GridLookUpEditView.FocusRectStyle = DrawFocusRectStyle.RowFullFocus;
        GridLookUpEditView.Name = "GridLookUpEditView";
        GridLookUpEditView.OptionsSelection.EnableAppearanceFocusedCell = false;
        GridLookUpEditView.OptionsSelection.MultiSelect = true;
        GridLookUpEditView.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CheckBoxRowSelect;
        GridLookUpEditView.OptionsSelection.ShowCheckBoxSelectorInColumnHeader = DevExpress.Utils.DefaultBoolean.True;
        GridLookUpEditView.OptionsView.ShowGroupPanel = false;
        // 
        // UpdateSelectedAreasCheckEdit
        // 
        resources.ApplyResources( UpdateSelectedAreasCheckEdit, "UpdateSelectedAreasCheckEdit" );
        UpdateSelectedAreasCheckEdit.Name = "UpdateSelectedAreasCheckEdit";
        UpdateSelectedAreasCheckEdit.Properties.AutoWidth = true;
        UpdateSelectedAreasCheckEdit.Properties.CheckBoxOptions.Style = CheckBoxStyle.SvgRadioButton1;
        UpdateSelectedAreasCheckEdit.Text = "Update only areas placed in the current view";
        // 
        // UpdateEntireProjectCheckEdit
        // 
        resources.ApplyResources( UpdateEntireProjectCheckEdit, "UpdateEntireProjectCheckEdit" );
        UpdateEntireProjectCheckEdit.Name = "UpdateEntireProjectCheckEdit";
        UpdateEntireProjectCheckEdit.Properties.AutoWidth = true;
        UpdateEntireProjectCheckEdit.Properties.CheckBoxOptions.Style = CheckBoxStyle.SvgRadioButton1;
        UpdateEntireProjectCheckEdit.Text = "Update all areas in the project";
        // 
        // ConfigurationFormAction
        // 
        resources.ApplyResources( ConfigurationFormAction, "ConfigurationFormAction" );
        ConfigurationFormAction.ApplyButtonVisible = true;
        ConfigurationFormAction.ExportImportVisible = false;
        ConfigurationFormAction.LogoVisible = false;
        ConfigurationFormAction.Name = "ConfigurationFormAction";
        ConfigurationFormAction.SpringLeftmostButton = false;
        ConfigurationFormAction.TakeOwnershipVisible = false;
        // 
        // AssignLocationOptionsPrompt
        // 
        resources.ApplyResources( this, "$this" );
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        Controls.Add( ConfigurationFormAction );
        Controls.Add( UpdateScopeGroupControl );
        Name = "AssignLocationOptionsPrompt";
        ( ( System.ComponentModel.ISupportInitialize )UpdateScopeGroupControl ).EndInit();
        UpdateScopeGroupControl.ResumeLayout( false );
        UpdateScopeGroupControl.PerformLayout();
        ( ( System.ComponentModel.ISupportInitialize )ExistingLocationsGroupControl ).EndInit();
        ExistingLocationsGroupControl.ResumeLayout( false );
        ExistingLocationsGroupControl.PerformLayout();
        ( ( System.ComponentModel.ISupportInitialize )UpdateExistingLocationsCheckEdit.Properties ).EndInit();
        ( ( System.ComponentModel.ISupportInitialize )LocationsGridLookUpEdit.Properties ).EndInit();
        ( ( System.ComponentModel.ISupportInitialize )GridLookUpEditView ).EndInit();
        ( ( System.ComponentModel.ISupportInitialize )UpdateSelectedAreasCheckEdit.Properties ).EndInit();
        ( ( System.ComponentModel.ISupportInitialize )UpdateEntireProjectCheckEdit.Properties ).EndInit();
        ResumeLayout( false );
    }

    /// <summary>
    /// Disposed in Dispose when set; InitializeComponent never assigns it.
    /// </summary>
    private System.ComponentModel.IContainer? components = null;
    private GroupControl UpdateScopeGroupControl = null!;
    private CheckEdit UpdateSelectedAreasCheckEdit = null!;
    private CheckEdit UpdateEntireProjectCheckEdit = null!;
    private CheckEdit UpdateExistingLocationsCheckEdit = null!;
    private ConfigurationFormAction ConfigurationFormAction = null!;
    private GridLookUpEdit LocationsGridLookUpEdit = null!;
    private GridView GridLookUpEditView = null!;
    private GroupControl ExistingLocationsGroupControl = null!;
}
