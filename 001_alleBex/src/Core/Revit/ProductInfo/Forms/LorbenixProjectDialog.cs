/*
 * A modal dialog lets the user pick a Lorbenix project from a dropdown filled by
 * LorbenixClient.GetProjects. SelectProject builds the dialog, stores the current project and
 * shows it. On OK, it maps the chosen combo text back to a Project by name. On Load and on each
 * Refresh click, SetDataSource reloads the list, refills the combo sorted by name and tries to
 * keep the earlier selection. When the current project has an id, the label shows which project
 * the model is tied to.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using static alleBex.Core.Revit.LorbenixApi.Responses;
using alleBex.Core.Revit.LorbenixApi;
using alleBex.Core.Revit.UI;
namespace alleBex.Core.Revit.ProductInfo.Forms;
internal sealed class LorbenixProjectDialog : ValidatableForm
{
    internal sealed record CurrentLorbenixProjectInfo(string Id, string Name);

    private IContainer components;
    private ConfigurationFormAction ConfigurationFormAction;
    private GroupControl ProjectGroupControl;
    private ComboBoxEdit ProjectComboBoxEdit;
    private SimpleButton RefreshProjectsButton;
    private LabelControl ModelAssociatedToLabelControl;
    /// <summary>
    /// Starts empty, so lookups before a successful load return null instead of throwing. A failed
    /// load leaves the previous array in place.
    /// </summary>
    private Project[] ExistingProjects { get; set; } = Array.Empty<Project>();

    private CurrentLorbenixProjectInfo? CurrentLorbenixProject { get; set; }

    private static Stream Icon => Assembly.GetExecutingAssembly().GetManifestResourceStream("favicon.ico");

    private LorbenixProjectDialog()
    {
        InitializeComponent();
        Text = "Related Lorbenix Projects";
        ProjectComboBoxEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        RefreshProjectsButton.Click += RefreshProjectsButton_Click;
        GenericListControlHelper.Build(this).For(ProjectComboBoxEdit, ListControlItems.None).WithPlaceholder(Animations.Spinner);
    }

    public static bool SelectProject(ValidatableForm? ownerForm, string projectId, CurrentLorbenixProjectInfo? currentLorbenixProject, out CurrentLorbenixProjectInfo? newLorbenixProject)
    {
        newLorbenixProject = null;
        using LorbenixProjectDialog lorbenixProjectDialog = new LorbenixProjectDialog();
        lorbenixProjectDialog.InitializeForm(Icon, projectId, setupButtons: true);
        lorbenixProjectDialog.CurrentLorbenixProject = currentLorbenixProject;
        if (lorbenixProjectDialog.ShowDialog(ownerForm) != DialogResult.OK)
        {
            return false;
        }
        // Lookup is by display name, so projects that share a name resolve to the first match.
        // Text that matches none, such as DialogOwnerHelper.None, gives a record with null Id and
        // Name, yet the method still returns true.
        Project? project = lorbenixProjectDialog.GetProject(lorbenixProjectDialog.ProjectComboBoxEdit.Text);
        newLorbenixProject = new CurrentLorbenixProjectInfo(project?.projectId, project?.projectName);
        return true;
    }

    private void LorbenixProjectDialog_Load(object? sender, EventArgs? args)
    {
        SetDataSource();
        // A null CurrentLorbenixProject is treated like one without an id.
        if (string.IsNullOrEmpty(CurrentLorbenixProject?.Id))
        {
            ModelAssociatedToLabelControl.Visible = false;
            return;
        }
        // If the stored id is not among the loaded projects, for example after a failed load, the
        // label falls back to the stored name and the spinner placeholder is appended.
        Project project = ExistingProjects.FirstOrDefault((Project p) => p.projectId == CurrentLorbenixProject.Id);
        ModelAssociatedToLabelControl.Text = ModelAssociatedToLabelControl.Text + (project?.projectName ?? CurrentLorbenixProject.Name);
        if (project == null)
        {
            LabelControl modelAssociatedToLabelControl = ModelAssociatedToLabelControl;
            modelAssociatedToLabelControl.Text = modelAssociatedToLabelControl.Text + Environment.NewLine + Environment.NewLine + Animations.Spinner;
        }
    }

    private void SetDataSource()
    {
        this.SafeInvoke(LoadProjects);
        // The text is captured before Items.Clear so the selection can be restored by name after
        // the refill. For example, if "B" was selected and the refreshed list lacks "B", the combo
        // shows DialogOwnerHelper.None.
        string value = ProjectComboBoxEdit.Text;
        ProjectComboBoxEdit.Properties.Items.Clear();
        ComboBoxItemCollection items = ProjectComboBoxEdit.Properties.Items;
        object[] items2 = ExistingProjects.Select((Project p) => p.projectName).OrderBy((string v) => v).ToArray();
        items.AddRange(items2);
        ProjectComboBoxEdit.Text = GetProject(value)?.projectName ?? DialogOwnerHelper.None;
    }

    private Project? GetProject(string name)
    {
        return ExistingProjects.FirstOrDefault((Project p) => name == p.projectName);
    }

    private void RefreshProjectsButton_Click(object? sender, EventArgs e)
    {
        SetDataSource();
    }

    private void LoadProjects()
    {
        try
        {
            ExistingProjects = LorbenixClient.GetProjects();
        }
        catch
        {
            // Any exception from GetProjects is caught here and reported with the refresh button's
            // caption, so ExistingProjects keeps its prior value.
            Dialogs.ShowError(ErrorMessages.LorbenixProjectsUnavailable, RefreshProjectsButton.Text);
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(LorbenixProjectDialog));
        ConfigurationFormAction = new ConfigurationFormAction();
        ProjectGroupControl = new GroupControl();
        ModelAssociatedToLabelControl = new LabelControl();
        RefreshProjectsButton = new SimpleButton();
        ProjectComboBoxEdit = new ComboBoxEdit();
        ((ISupportInitialize)ProjectGroupControl).BeginInit();
        ProjectGroupControl.SuspendLayout();
        ((ISupportInitialize)ProjectComboBoxEdit.Properties).BeginInit();
        SuspendLayout();
        resources.ApplyResources(ConfigurationFormAction, "ConfigurationFormAction");
        ConfigurationFormAction.ApplyButtonVisible = false;
        ConfigurationFormAction.CancelButtonVisible = true;
        ConfigurationFormAction.LogoVisible = false;
        ConfigurationFormAction.Name = "ConfigurationFormAction";
        ConfigurationFormAction.OKButtonVisible = true;
        ConfigurationFormAction.ShowSaveButton = false;
        resources.ApplyResources(ProjectGroupControl, "ProjectGroupControl");
        ProjectGroupControl.Controls.Add(ModelAssociatedToLabelControl);
        ProjectGroupControl.Controls.Add(RefreshProjectsButton);
        ProjectGroupControl.Controls.Add(ProjectComboBoxEdit);
        ProjectGroupControl.Name = "ProjectGroupControl";
        ModelAssociatedToLabelControl.Appearance.FontStyleDelta = (FontStyle)resources.GetObject("ModelAssociatedToLabelControl.Appearance.FontStyleDelta");
        ModelAssociatedToLabelControl.Appearance.Options.UseFont = true;
        resources.ApplyResources(ModelAssociatedToLabelControl, "ModelAssociatedToLabelControl");
        ModelAssociatedToLabelControl.Name = "ModelAssociatedToLabelControl";
        resources.ApplyResources(RefreshProjectsButton, "RefreshProjectsButton");
        RefreshProjectsButton.Name = "RefreshProjectsButton";
        resources.ApplyResources(ProjectComboBoxEdit, "ProjectComboBoxEdit");
        ProjectComboBoxEdit.Name = "ProjectComboBoxEdit";
        ProjectComboBoxEdit.Properties.Buttons.AddRange(new EditorButton[]
        {
            new EditorButton((ButtonPredefines)resources.GetObject("ProjectComboBoxEdit.Properties.Buttons"))
        });
        resources.ApplyResources(this, "$this");
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(ProjectGroupControl);
        Controls.Add(ConfigurationFormAction);
        Name = "LorbenixProjectDialog";
        Load += LorbenixProjectDialog_Load;
        ((ISupportInitialize)ProjectGroupControl).EndInit();
        ProjectGroupControl.ResumeLayout(false);
        ProjectGroupControl.PerformLayout();
        ((ISupportInitialize)ProjectComboBoxEdit.Properties).EndInit();
        ResumeLayout(false);
    }
}
