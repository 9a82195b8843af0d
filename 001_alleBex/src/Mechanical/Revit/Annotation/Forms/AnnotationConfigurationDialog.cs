/*
 * A grid form that edits tag settings. Setting Configuration copies the settings' rows into a
 * binding list the grid shows. The user adds, deletes and edits rows in place, and reading
 * Configuration writes the list back into the same settings object before returning it. Title,
 * icon and help link come from a new annotation command each time they are read.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using alleBex.Core.Revit;
using alleBex.Core.Revit.UI;

namespace alleBex.Mechanical.Revit.Annotation.Forms
{
    /// <summary>
    /// Edits the document's tag settings: one row for each tag kind, category and service, with
    /// the tag family, its file and type, the placement, the offsets and the leader.
    /// </summary>
    internal sealed class AnnotationConfigurationDialog : ValidatableForm, IConfigurationProvider<AnnotationConfigurationData>, ICommandInfo
    {
        private AnnotationConfigurationData configuration;

        /// <summary>
        /// Starts empty so the grid has a source before Configuration is set.
        /// </summary>
        private BindingList<AnnotationSpecificationData> specifications = new BindingList<AnnotationSpecificationData>();

        public AnnotationConfigurationDialog()
        {
            InitializeComponent();
            // Without this binding, a form whose Configuration is never set would show a grid with
            // no source.
            SpecificationGrid.DataSource = specifications;
        }

        /// <summary>
        /// The settings shown; reading it gives them with the rows as they are edited now.
        /// </summary>
        public AnnotationConfigurationData Configuration
        {
            get
            {
                // With no settings set, the edited rows are dropped and null is returned.
                if (configuration != null)
                {
                    // Replaces the array on the stored object itself, so the caller's settings
                    // object changes as well.
                    configuration.Specifications = specifications.ToArray();
                }

                return configuration;
            }
            set
            {
                configuration = value;
                // A null value, or null Specifications, gives an empty list. The list is a copy,
                // so edits reach the settings only through the getter.
                specifications = new BindingList<AnnotationSpecificationData>((value?.Specifications ?? Array.Empty<AnnotationSpecificationData>()).ToList());
                // The field now holds a new list, so the grid must be bound to it again.
                SpecificationGrid.DataSource = specifications;
            }
        }

        public string Title => new ConfigureAnnotationCommand().CommandName;

        public Stream IconResource => new ConfigureAnnotationCommand().IconResource;

        public string HelpLink => new ConfigureAnnotationCommand().HelpUrl;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            SpecificationGrid = new GridControl();
            SpecificationGridView = new GridView();
            ConfigurationFormActions = new ConfigurationFormAction();
            ((ISupportInitialize)SpecificationGrid).BeginInit();
            ((ISupportInitialize)SpecificationGridView).BeginInit();
            SuspendLayout();
            //
            // SpecificationGrid
            //
            SpecificationGrid.Dock = DockStyle.Fill;
            SpecificationGrid.MainView = SpecificationGridView;
            SpecificationGrid.Name = "SpecificationGrid";
            SpecificationGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { SpecificationGridView });
            //
            // SpecificationGridView
            //
            SpecificationGridView.GridControl = SpecificationGrid;
            SpecificationGridView.Name = "SpecificationGridView";
            SpecificationGridView.OptionsBehavior.AllowAddRows = DefaultBoolean.True;
            SpecificationGridView.OptionsBehavior.AllowDeleteRows = DefaultBoolean.True;
            SpecificationGridView.Columns.AddRange(new[]
            {
                Column(nameof(AnnotationSpecificationData.TagType)),
                Column(nameof(AnnotationSpecificationData.Category)),
                Column(nameof(AnnotationSpecificationData.ServiceType)),
                Column(nameof(AnnotationSpecificationData.AnnotationFamilyName)),
                Column(nameof(AnnotationSpecificationData.AnnotationFamilyFilePathResolved)),
                Column(nameof(AnnotationSpecificationData.AnnotationFamilyTypeDisplay)),
                Column(nameof(AnnotationSpecificationData.PlacementPosition)),
                Column(nameof(AnnotationSpecificationData.XOffset)),
                Column(nameof(AnnotationSpecificationData.YOffset)),
                Column(nameof(AnnotationSpecificationData.ShowLeader))
            });
            //
            // ConfigurationFormActions
            //
            ConfigurationFormActions.Dock = DockStyle.Bottom;
            ConfigurationFormActions.Name = "ConfigurationFormActions";
            //
            // AnnotationConfigurationDialog
            //
            ClientSize = new System.Drawing.Size(900, 480);
            Controls.Add(SpecificationGrid);
            Controls.Add(ConfigurationFormActions);
            Name = "AnnotationConfigurationDialog";
            ((ISupportInitialize)SpecificationGrid).EndInit();
            ((ISupportInitialize)SpecificationGridView).EndInit();
            ResumeLayout(false);
        }

        private static GridColumn Column(string fieldName)
        {
            // The grid binds a column only when FieldName matches a property of the row type;
            // nameof keeps the two in step.
            return new GridColumn { FieldName = fieldName, Name = fieldName + "Column", Visible = true };
        }

        private IContainer components;
        private GridControl SpecificationGrid;
        private GridView SpecificationGridView;
        private ConfigurationFormAction ConfigurationFormActions;
    }
}
