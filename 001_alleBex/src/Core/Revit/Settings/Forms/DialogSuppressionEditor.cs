/*
 * A settings dialog for editing the stored list of suppressible dialog messages in a grid. When
 * the form is shown, it loads copies of the stored messages into Items, binds the grid to them and
 * sorts the grid by feature. Rows can be edited but not added or deleted. The dirty tracker and
 * SaveSettings both use WorkingMessages, so the stored settings change only when a save runs.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

using alleBex.Core.Revit.UI;

namespace alleBex.Core.Revit.Settings.Forms
{
    internal sealed class DialogSuppressionEditor : ValidatableForm
    {
        private IContainer components;
        private ConfigurationFormAction ConfigurationFormAction;
        private GridControl MessagesGridControl;
        private GridView MessagesGridView;
        private GridColumn FeatureGridColumn;
        private GridColumn TitleGridColumn;
        private GridColumn MessageGridColumn;
        private GridColumn IsSuppressedGridColumn;

        private BindingList<SuppressibleDialogMessage> Items { get; } = [];

        public DialogSuppressionEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Drops any row whose Feature, Title or Message is empty. Example: three messages are
        /// stored and the user blanks one title. The list then yields two rows, HasChanges reports
        /// a change, and saving keeps only those two.
        /// </summary>
        private SuppressibleDialogMessage[] WorkingMessages =>
            [.. Items.Where(message => !message.Feature.IsNullOrEmpty())
                   .Where(message => !message.Title.IsNullOrEmpty())
                   .Where(message => !message.Message.IsNullOrEmpty())];

        private void OnDialogSuppressionEditorShown(object? sender, EventArgs e)
        {
            // Items is filled before it becomes the grid's data source, so the grid binds to the
            // loaded rows.
            Items.ReplaceWith(GlobalUserSettingsDataBase.Get().DialogSuppression.Messages.Select(m => m.CreateCopy()));

            MessagesGridControl.DataSource = Items;

            MessagesGridView.ToColumnBinder<SuppressibleDialogMessage>(null, true, null, false, false)
                .MapColumnExpression(FeatureGridColumn, message => message.Feature, null, true, true, false, false, null, null, null)
                .MapColumnExpression(TitleGridColumn, message => message.Title, null, true, true, false, false, null, null, null)
                .MapColumnExpression(MessageGridColumn, message => message.Message, null, true, true, false, false, null, null, null)
                .MapColumnExpression(IsSuppressedGridColumn, message => message.IsSuppressed, null, true, false, false, false, null, null, null)
                .ShowDuplicateButtons()
                .Toolbar.Visible = false;

            // With adding and deleting off, rows can only disappear from the saved list through
            // the empty-field filter.
            MessagesGridView.OptionsBehavior.AllowAddRows = DefaultBoolean.False;
            MessagesGridView.OptionsBehavior.AllowDeleteRows = DefaultBoolean.False;

            // Sort by feature by default
            _ = FeatureGridColumn.SortAscending();

            // The tracker is created only after the data is loaded. Its custom evaluation adds the
            // message comparison to the form's own dirty checks.
            DirtyTracker = new FormDirtyTracker(this, true);
            DirtyTracker.CustomEvaluations.Add(new Func<bool>(HasChanges));
        }

        protected override void SaveSettings()
        {
            GlobalUserSettingsDataBase.Get().DialogSuppression.Messages = WorkingMessages.ToArray();
        }

        private bool HasChanges()
        {
            // Compares the serialized stored messages with the serialized filtered working set.
            return GlobalUserSettingsDataBase.Get().DialogSuppression.Messages.Serialize() != WorkingMessages.Serialize();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(DialogSuppressionEditor));
            ConfigurationFormAction = new ConfigurationFormAction();
            MessagesGridControl = new GridControl();
            MessagesGridView = new GridView();
            FeatureGridColumn = new GridColumn();
            TitleGridColumn = new GridColumn();
            MessageGridColumn = new GridColumn();
            IsSuppressedGridColumn = new GridColumn();
            ((ISupportInitialize)MessagesGridControl).BeginInit();
            ((ISupportInitialize)MessagesGridView).BeginInit();
            SuspendLayout();
            //
            // ConfigurationFormAction
            //
            resources.ApplyResources(ConfigurationFormAction, "ConfigurationFormAction");
            ConfigurationFormAction.ApplyButtonVisible = false;
            ConfigurationFormAction.ExportImportVisible = false;
            ConfigurationFormAction.Name = "ConfigurationFormAction";
            ConfigurationFormAction.TakeOwnershipVisible = false;
            //
            // MessagesGridControl
            //
            resources.ApplyResources(MessagesGridControl, "MessagesGridControl");
            MessagesGridControl.MainView = MessagesGridView;
            MessagesGridControl.Name = "MessagesGridControl";
            MessagesGridControl.ViewCollection.AddRange(new BaseView[] { MessagesGridView });
            //
            // MessagesGridView
            //
            MessagesGridView.Columns.AddRange(new GridColumn[]
            {
                FeatureGridColumn,
                TitleGridColumn,
                MessageGridColumn,
                IsSuppressedGridColumn
            });
            MessagesGridView.GridControl = MessagesGridControl;
            MessagesGridView.Name = "MessagesGridView";
            //
            // FeatureGridColumn
            //
            resources.ApplyResources(FeatureGridColumn, "FeatureGridColumn");
            FeatureGridColumn.Name = "FeatureGridColumn";
            //
            // TitleGridColumn
            //
            resources.ApplyResources(TitleGridColumn, "TitleGridColumn");
            TitleGridColumn.Name = "TitleGridColumn";
            //
            // MessageGridColumn
            //
            resources.ApplyResources(MessageGridColumn, "MessageGridColumn");
            MessageGridColumn.Name = "MessageGridColumn";
            //
            // IsSuppressedGridColumn
            //
            resources.ApplyResources(IsSuppressedGridColumn, "IsSuppressedGridColumn");
            IsSuppressedGridColumn.Name = "IsSuppressedGridColumn";
            //
            // DialogSuppressionEditor
            //
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(MessagesGridControl);
            Controls.Add(ConfigurationFormAction);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DialogSuppressionEditor";
            Shown += new EventHandler(OnDialogSuppressionEditorShown);
            ((ISupportInitialize)MessagesGridControl).EndInit();
            ((ISupportInitialize)MessagesGridView).EndInit();
            ResumeLayout(false);
        }
    }
}
