using System.Drawing;
using System.Windows.Forms;
using alleBex.Core.Revit.UI;

namespace alleBex.Core.Revit.ParameterSync.Forms
{
    /// <summary>
    /// The form's controls. The build lost the form's own layout, so it shows the rule
    /// configuration in a property grid above the configuration form's buttons, which the form that
    /// opens a configuration (RevitConfigurationExtensions.ShowConfigurationForm) looks for.
    /// </summary>
    internal partial class ParameterSyncConfiguration
    {
        private PropertyGrid RulesGrid;

        private ConfigurationFormAction ConfigurationFormAction;

        private void InitializeComponent()
        {
            ConfigurationFormAction = new ConfigurationFormAction { Dock = DockStyle.Bottom, Name = "ConfigurationFormAction" };
            RulesGrid = new PropertyGrid { Dock = DockStyle.Fill, Name = "RulesGrid", ToolbarVisible = false };
            ClientSize = new Size(720, 480);
            Controls.Add(RulesGrid);
            Controls.Add(ConfigurationFormAction);
        }
    }
}
