/*
 * Shows a dialog where the user edits user annotation specifications in a DevExpress grid. The
 * constructor normalizes each specification and fills in its defaults, then binds the result to
 * the grid through a BindingList and maps the columns to its properties. The unbound icon column
 * is painted with an image loaded from each row's image path. Each loaded image is cached per
 * specification, and the cache entry is dropped when that row's image path cell changes. On
 * closing, the serialized rows are compared with the ribbon's current user tags so that unsaved
 * edits can be confirmed before the dialog discards them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using alleBex.Core.Revit;
using alleBex.Core.Revit.UI;
using DialogResult = System.Windows.Forms.DialogResult;
using DevExpress.XtraGrid.Views.Layout;

namespace alleBex.Mechanical.Revit.Annotation.Forms;

internal sealed partial class UserAnnotationConfigurationDialog : ValidatableForm
{
    public UserAnnotationConfigurationDialog( UserAnnotationSpecification[] uASpecifications )
    {
        // The cache is created before InitializeComponent so that it already exists when Dispose
        // or cell drawing first touches it.
        ImageCache = new Dictionary<UserAnnotationSpecification, Image>();
        InitializeComponent();
        // The resource caption serves as a format string, and its placeholder is filled with the
        // command's display label.
        Text = string.Format( Text, new ApplyAnnotationSettingsCommand().DisplayLabel );

        // NormalizeFamilyType runs before ApplyDefaults on each specification. ToArray forces both
        // passes to run now, before the list is bound.
        Tags = new BindingList<UserAnnotationSpecification>( SequenceIterators.WithEach( SequenceIterators.WithEach( uASpecifications, t => t.NormalizeFamilyType() ),
                                                                                   t => t.ApplyDefaults() )
                                                                .ToArray() );
        TagGrid.DataSource = Tags;

        // The icon column is deliberately left unmapped, so it has no bound value and its content
        // comes only from StyleRowCell.
        GridColumnHelpers.ToColumnBinder<UserAnnotationSpecification>( TagGridView, null, true, null, true, true )
                         .MapColumnExpression( TagOrderColumn, t => t.Order )
                         .MapColumnExpression( TagDisplayNameColumn, t => t.DisplayName )
                         .MapColumnExpression( TagFamilyColumn, t => t.AnnotationFamilyName )
                         .MapColumnExpression( TagFamilyPathColumn, t => t.AnnotationFamilyFilePathResolved )
                         .MapColumnExpression( TagFamilyTypeColumn, t => t.AnnotationFamilyTypeDisplay )
                         .MapColumnExpression( TagImagePathColumn, t => t.ImagePathResolved )
                         .AddLookupColumn( TagPlacementColumn, t => t.PlacementPosition, AnnotationSpecificationBase.PlacementPositionNames )
                         .MapColumnExpression( TagVerticalOffsetColumn, t => t.YOffset )
                         .MapColumnExpression( TagHorizontalOffsetColumn, t => t.XOffset )
                         .MapColumnExpression( TagLeaderColumn, t => t.ShowLeader )
                         .ShowDuplicateButtons();

        // New rows can be added in the grid, but existing rows cannot be deleted through it.
        TagGridView.OptionsBehavior.AllowAddRows = DefaultBoolean.True;
        TagGridView.OptionsBehavior.AllowDeleteRows = DefaultBoolean.False;
        TagGridView.CustomDrawCell += ( _, args ) => StyleRowCell( args );
        TagGridView.CellValueChanged += ( _, args ) => PickIconImage( args );

        FamilyTypeNamesProvider.SourceTypes = FamilyTypeSelector.AnnotationSourceTypes;

        Validator.CreateGridColumnValidator<UserAnnotationSpecification>( TagGridView, string.Empty );
    }

    private BindingList<UserAnnotationSpecification> Tags { get; }

    public bool TagsModified
    {
        get
        {
            // The check compares serialized text, so any difference that changes the serialized
            // output, including row order, counts as a modification.
            return SerializationExtensions.Serialize( AnnotationRibbon.Instance.UserTags ) != SerializationExtensions.Serialize( Tags );
        }
    }

    public UserAnnotationSpecification[] TagSpecifications
    {
        get
        {
            // Returns a new array on each call, but it holds the same specification objects the
            // grid edits.
            return Tags.ToArray();
        }
    }

    private Dictionary<UserAnnotationSpecification, Image> ImageCache { get; }

    /// <summary>
    /// Returns the cached image if one exists. A blank or missing path, or a load that RetryHelper
    /// reports as failed, returns null without caching, so the next paint of that cell tries the
    /// load again.
    /// </summary>
    private Image GetTagImage( UserAnnotationSpecification uaSpec )
    {
        if ( ImageCache.TryGetValue( uaSpec, out var image ) )
            return image;

        var path = uaSpec.ImagePathResolved;

        if ( string.IsNullOrWhiteSpace( path ) ||
             !File.Exists( path ) )
            return null;

        if ( RetryHelper.TryExecute( () => Image.FromFile( path ), out var img ) )
        {
            ImageCache[ uaSpec ] = img;
            return img;
        }

        return null;
    }

    protected override void OnClosing( CancelEventArgs e )
    {
        base.OnClosing( e );
        // The |= keeps any cancel already set by base handlers. Because of short-circuiting, the
        // abandon prompt appears only when the dialog was not accepted and the tags differ.
        e.Cancel |= DialogResult != DialogResult.OK &&
                    TagsModified &&
                    !Dialogs.AskAbandonChanges( null, string.Empty );
    }

    private void ImagePathButtonClicked( object sender, ButtonPressedEventArgs __ )
    {
        // The filter offers image types first and then all files, with the column caption as the
        // dialog title.
        using var imageOpenDialog = ControlExtensions.ApplyDialogDefaults( new XtraOpenFileDialog(),
                                                                           TagImagePathColumn.GetCaption(),
                                                                           string.Concat( FileDialogFilters.Images, FileDialogFilters.AllFiles ) );

        // Cancelling the file dialog leaves the cell value unchanged.
        if ( imageOpenDialog.ShowDialog( this ) != DialogResult.OK )
            return;

        ( (ButtonEdit)sender ).EditValue = imageOpenDialog.FileName;
    }

    private void PickIconImage( CellValueChangedEventArgs args )
    {
        if ( args.Column != TagImagePathColumn )
            return;

        // Dropping the cache entry makes the next draw reload the image from the new path.
        ImageCache.Remove( (UserAnnotationSpecification)TagGridView.GetRow( args.RowHandle ) );

        TagGridView.RefreshRow( args.RowHandle );
    }

    private void StyleRowCell( RowCellCustomDrawEventArgs args )
    {
        // Default drawing runs first so that the custom image is painted over the standard cell
        // content.
        args.DefaultDraw();
        if ( args.Column != TagIconColumn )
            return;

        var uaSpec = TagGridView.GetRow( args.RowHandle ) as UserAnnotationSpecification;

        if ( uaSpec == null ) return;

        var customImage = GetTagImage( uaSpec );

        if ( customImage == null ) return;

        var bounds = args.Bounds;

        // The cell is shrunk to a square at its top-left corner. For example, a 120×20 cell gives
        // a 20×20 area, so the image is not stretched.
        var size = Math.Min( bounds.Width, bounds.Height );
        bounds.Width = size;
        bounds.Height = size;

        args.Cache.DrawImage( customImage, bounds );
    }

    protected override void Dispose( bool disposing )
    {
        if ( disposing )
        {
            components?.Dispose();
            // Cached images are created by this form through Image.FromFile, so they are released
            // here along with the designer components.
            foreach ( var cachedImage in ImageCache.Values )
                cachedImage?.Dispose();
            ImageCache.Clear();
        }

        base.Dispose( disposing );
    }

    /// <summary>
    /// Designer setup that attaches the editors to their columns and wires the family type selector
    /// to the family path, name and type columns.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        var componentResourceManager = new ComponentResourceManager( typeof( UserAnnotationConfigurationDialog ) );
        var editorButtonImageOptions1 = new EditorButtonImageOptions();
        var serializableAppearanceObject1 = new SerializableAppearanceObject();
        var serializableAppearanceObject2 = new SerializableAppearanceObject();
        var serializableAppearanceObject3 = new SerializableAppearanceObject();
        var serializableAppearanceObject4 = new SerializableAppearanceObject();
        var editorButtonImageOptions2 = new EditorButtonImageOptions();
        var serializableAppearanceObject5 = new SerializableAppearanceObject();
        var serializableAppearanceObject6 = new SerializableAppearanceObject();
        var serializableAppearanceObject7 = new SerializableAppearanceObject();
        var serializableAppearanceObject8 = new SerializableAppearanceObject();
        TagGrid = new DevExpress.XtraGrid.GridControl();
        TagGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
        TagOrderColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        TagDisplayNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        TagFamilyColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        TagFamilyTypeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        FamilyTypesRepositoryItemComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        TagFamilyPathColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        TagFamilyPathEditor = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
        TagImagePathColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        TagImagePathEditor = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
        TagIconColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        TagPlacementColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        TagHorizontalOffsetColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        XOffsetRepositoryItemSpinEdit = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
        TagVerticalOffsetColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        YOffsetRepositoryItemSpinEdit = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
        TagLeaderColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        ConfigurationFormActions = new ConfigurationFormAction();
        FamilyTypeNamesProvider = new FamilyTypeSelector( components );
        ((System.ComponentModel.ISupportInitialize)TagGrid).BeginInit();
        ((System.ComponentModel.ISupportInitialize)TagGridView).BeginInit();
        ((System.ComponentModel.ISupportInitialize)FamilyTypesRepositoryItemComboBox).BeginInit();
        ((System.ComponentModel.ISupportInitialize)TagFamilyPathEditor).BeginInit();
        ((System.ComponentModel.ISupportInitialize)TagImagePathEditor).BeginInit();
        ((System.ComponentModel.ISupportInitialize)XOffsetRepositoryItemSpinEdit).BeginInit();
        ((System.ComponentModel.ISupportInitialize)YOffsetRepositoryItemSpinEdit).BeginInit();
        ((System.ComponentModel.ISupportInitialize)FamilyTypeNamesProvider).BeginInit();
        SuspendLayout();
        // 
        // TagGrid
        // 
        componentResourceManager.ApplyResources( TagGrid, "TagGrid" );
        TagGrid.MainView = TagGridView;
        TagGrid.Name = "TagGrid";
        TagGrid.RepositoryItems.AddRange( new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            TagFamilyPathEditor,
            TagImagePathEditor,
            XOffsetRepositoryItemSpinEdit,
            YOffsetRepositoryItemSpinEdit,
            FamilyTypesRepositoryItemComboBox} );
        TagGrid.ViewCollection.AddRange( new DevExpress.XtraGrid.Views.Base.BaseView[] {
            TagGridView} );
        // 
        // TagGridView
        // 
        TagGridView.Columns.AddRange( new DevExpress.XtraGrid.Columns.GridColumn[] {
            TagOrderColumn,
            TagDisplayNameColumn,
            TagFamilyColumn,
            TagFamilyTypeColumn,
            TagFamilyPathColumn,
            TagImagePathColumn,
            TagIconColumn,
            TagPlacementColumn,
            TagHorizontalOffsetColumn,
            TagVerticalOffsetColumn,
            TagLeaderColumn} );
        TagGridView.GridControl = TagGrid;
        TagGridView.Name = "TagGridView";
        // 
        // TagOrderColumn
        // 
        componentResourceManager.ApplyResources( TagOrderColumn, "TagOrderColumn" );
        TagOrderColumn.Name = "TagOrderColumn";
        // 
        // TagDisplayNameColumn
        // 
        componentResourceManager.ApplyResources( TagDisplayNameColumn, "TagDisplayNameColumn" );
        TagDisplayNameColumn.Name = "TagDisplayNameColumn";
        // 
        // TagFamilyColumn
        // 
        componentResourceManager.ApplyResources( TagFamilyColumn, "TagFamilyColumn" );
        TagFamilyColumn.Name = "TagFamilyColumn";
        // 
        // TagFamilyTypeColumn
        // 
        componentResourceManager.ApplyResources( TagFamilyTypeColumn, "TagFamilyTypeColumn" );
        TagFamilyTypeColumn.ColumnEdit = FamilyTypesRepositoryItemComboBox;
        TagFamilyTypeColumn.Name = "TagFamilyTypeColumn";
        // 
        // FamilyTypesRepositoryItemComboBox
        // 
        componentResourceManager.ApplyResources( FamilyTypesRepositoryItemComboBox, "FamilyTypesRepositoryItemComboBox" );
        FamilyTypesRepositoryItemComboBox.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton( ((DevExpress.XtraEditors.Controls.ButtonPredefines)(componentResourceManager.GetObject( "FamilyTypesRepositoryItemComboBox.Buttons" ))) ) } );
        FamilyTypesRepositoryItemComboBox.Name = "FamilyTypesRepositoryItemComboBox";
        // 
        // TagFamilyPathColumn
        // 
        componentResourceManager.ApplyResources( TagFamilyPathColumn, "TagFamilyPathColumn" );
        TagFamilyPathColumn.ColumnEdit = TagFamilyPathEditor;
        TagFamilyPathColumn.Name = "TagFamilyPathColumn";
        // 
        // TagFamilyPathEditor
        // 
        componentResourceManager.ApplyResources( TagFamilyPathEditor, "TagFamilyPathEditor" );
        TagFamilyPathEditor.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton( ((DevExpress.XtraEditors.Controls.ButtonPredefines)(componentResourceManager.GetObject( "TagFamilyPathEditor.Buttons" ))), componentResourceManager.GetString( "TagFamilyPathEditor.Buttons1" ), ((int)(componentResourceManager.GetObject( "TagFamilyPathEditor.Buttons2" ))), ((bool)(componentResourceManager.GetObject( "TagFamilyPathEditor.Buttons3" ))), ((bool)(componentResourceManager.GetObject( "TagFamilyPathEditor.Buttons4" ))), ((bool)(componentResourceManager.GetObject( "TagFamilyPathEditor.Buttons5" ))), editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut( System.Windows.Forms.Keys.None ), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, componentResourceManager.GetString( "TagFamilyPathEditor.Buttons6" ), ((object)(componentResourceManager.GetObject( "TagFamilyPathEditor.Buttons7" ))), ((DevExpress.Utils.SuperToolTip)(componentResourceManager.GetObject( "TagFamilyPathEditor.Buttons8" ))), ((DevExpress.Utils.ToolTipAnchor)(componentResourceManager.GetObject( "TagFamilyPathEditor.Buttons9" )))) } );
        TagFamilyPathEditor.Name = "TagFamilyPathEditor";
        // 
        // TagImagePathColumn
        // 
        componentResourceManager.ApplyResources( TagImagePathColumn, "TagImagePathColumn" );
        TagImagePathColumn.ColumnEdit = TagImagePathEditor;
        TagImagePathColumn.Name = "TagImagePathColumn";
        // 
        // TagImagePathEditor
        // 
        componentResourceManager.ApplyResources( TagImagePathEditor, "TagImagePathEditor" );
        TagImagePathEditor.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton( ((DevExpress.XtraEditors.Controls.ButtonPredefines)(componentResourceManager.GetObject( "TagImagePathEditor.Buttons" ))), componentResourceManager.GetString( "TagImagePathEditor.Buttons1" ), ((int)(componentResourceManager.GetObject( "TagImagePathEditor.Buttons2" ))), ((bool)(componentResourceManager.GetObject( "TagImagePathEditor.Buttons3" ))), ((bool)(componentResourceManager.GetObject( "TagImagePathEditor.Buttons4" ))), ((bool)(componentResourceManager.GetObject( "TagImagePathEditor.Buttons5" ))), editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut( System.Windows.Forms.Keys.None ), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, componentResourceManager.GetString( "TagImagePathEditor.Buttons6" ), ((object)(componentResourceManager.GetObject( "TagImagePathEditor.Buttons7" ))), ((DevExpress.Utils.SuperToolTip)(componentResourceManager.GetObject( "TagImagePathEditor.Buttons8" ))), ((DevExpress.Utils.ToolTipAnchor)(componentResourceManager.GetObject( "TagImagePathEditor.Buttons9" )))) } );
        TagImagePathEditor.Name = "TagImagePathEditor";
        TagImagePathEditor.ButtonPressed += ImagePathButtonClicked;
        // 
        // TagIconColumn
        // 
        componentResourceManager.ApplyResources( TagIconColumn, "TagIconColumn" );
        TagIconColumn.Name = "TagIconColumn";
        TagIconColumn.OptionsColumn.AllowEdit = false;
        TagIconColumn.OptionsColumn.AllowFocus = false;
        TagIconColumn.OptionsColumn.ReadOnly = true;
        // 
        // TagPlacementColumn
        // 
        componentResourceManager.ApplyResources( TagPlacementColumn, "TagPlacementColumn" );
        TagPlacementColumn.Name = "TagPlacementColumn";
        // 
        // TagHorizontalOffsetColumn
        // 
        componentResourceManager.ApplyResources( TagHorizontalOffsetColumn, "TagHorizontalOffsetColumn" );
        TagHorizontalOffsetColumn.ColumnEdit = XOffsetRepositoryItemSpinEdit;
        TagHorizontalOffsetColumn.Name = "TagHorizontalOffsetColumn";
        // 
        // XOffsetRepositoryItemSpinEdit
        // 
        componentResourceManager.ApplyResources( XOffsetRepositoryItemSpinEdit, "XOffsetRepositoryItemSpinEdit" );
        XOffsetRepositoryItemSpinEdit.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton( ((DevExpress.XtraEditors.Controls.ButtonPredefines)(componentResourceManager.GetObject( "XOffsetRepositoryItemSpinEdit.Buttons" ))) ) } );
        XOffsetRepositoryItemSpinEdit.Name = "XOffsetRepositoryItemSpinEdit";
        // 
        // TagVerticalOffsetColumn
        // 
        componentResourceManager.ApplyResources( TagVerticalOffsetColumn, "TagVerticalOffsetColumn" );
        TagVerticalOffsetColumn.ColumnEdit = YOffsetRepositoryItemSpinEdit;
        TagVerticalOffsetColumn.Name = "TagVerticalOffsetColumn";
        // 
        // YOffsetRepositoryItemSpinEdit
        // 
        componentResourceManager.ApplyResources( YOffsetRepositoryItemSpinEdit, "YOffsetRepositoryItemSpinEdit" );
        YOffsetRepositoryItemSpinEdit.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton( ((DevExpress.XtraEditors.Controls.ButtonPredefines)(componentResourceManager.GetObject( "YOffsetRepositoryItemSpinEdit.Buttons" ))) ) } );
        YOffsetRepositoryItemSpinEdit.Name = "YOffsetRepositoryItemSpinEdit";
        // 
        // TagLeaderColumn
        // 
        componentResourceManager.ApplyResources( TagLeaderColumn, "TagLeaderColumn" );
        TagLeaderColumn.Name = "TagLeaderColumn";
        // 
        // ConfigurationFormActions
        // 
        componentResourceManager.ApplyResources( ConfigurationFormActions, "ConfigurationFormActions" );
        ConfigurationFormActions.CancelButtonVisible = true;
        ConfigurationFormActions.ApplyButtonVisible = true;
        ConfigurationFormActions.LogoVisible = false;
        ConfigurationFormActions.Name = "ConfigurationFormActions";
        ConfigurationFormActions.RestoreDefaultButton.Visible = false;
        ConfigurationFormActions.ShowSaveButton = true;
        // 
        // FamilyTypeNamesProvider
        // 
        FamilyTypeNamesProvider.FamilyFilePathBrowseButton = TagFamilyPathEditor;
        FamilyTypeNamesProvider.FamilyFilePathColumn = TagFamilyPathColumn;
        FamilyTypeNamesProvider.FamilyNameColumn = TagFamilyColumn;
        FamilyTypeNamesProvider.FamilyTypeColumn = TagFamilyTypeColumn;
        FamilyTypeNamesProvider.FamilyTypeComboBox = FamilyTypesRepositoryItemComboBox;
        // 
        // UserAnnotationConfigurationDialog
        // 
        componentResourceManager.ApplyResources( this, "$this" );
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        Controls.Add( ConfigurationFormActions );
        Controls.Add( TagGrid );
        Name = "UserAnnotationConfigurationDialog";
        ((System.ComponentModel.ISupportInitialize)TagGrid).EndInit();
        ((System.ComponentModel.ISupportInitialize)TagGridView).EndInit();
        ((System.ComponentModel.ISupportInitialize)FamilyTypesRepositoryItemComboBox).EndInit();
        ((System.ComponentModel.ISupportInitialize)TagFamilyPathEditor).EndInit();
        ((System.ComponentModel.ISupportInitialize)TagImagePathEditor).EndInit();
        ((System.ComponentModel.ISupportInitialize)XOffsetRepositoryItemSpinEdit).EndInit();
        ((System.ComponentModel.ISupportInitialize)YOffsetRepositoryItemSpinEdit).EndInit();
        ((System.ComponentModel.ISupportInitialize)FamilyTypeNamesProvider).EndInit();
        ResumeLayout( false );
    }

    private System.ComponentModel.IContainer components;
    private DevExpress.XtraGrid.GridControl TagGrid;
    private DevExpress.XtraGrid.Views.Grid.GridView TagGridView;
    private ConfigurationFormAction ConfigurationFormActions;
    private GridColumn TagOrderColumn;
    private GridColumn TagDisplayNameColumn;
    private GridColumn TagFamilyColumn;
    private GridColumn TagFamilyPathColumn;
    private GridColumn TagImagePathColumn;
    private GridColumn TagPlacementColumn;
    private GridColumn TagHorizontalOffsetColumn;
    private GridColumn TagVerticalOffsetColumn;
    private GridColumn TagLeaderColumn;
    private RepositoryItemButtonEdit TagFamilyPathEditor;
    private RepositoryItemButtonEdit TagImagePathEditor;
    private GridColumn TagIconColumn;
    private RepositoryItemSpinEdit XOffsetRepositoryItemSpinEdit;
    private RepositoryItemSpinEdit YOffsetRepositoryItemSpinEdit;
    private GridColumn TagFamilyTypeColumn;
    /// <summary>
    /// Fills the family type combo box from the family chosen in the path and name columns. The
    /// constructor restricts it to annotation source types.
    /// </summary>
    private FamilyTypeSelector FamilyTypeNamesProvider;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox FamilyTypesRepositoryItemComboBox;
}
