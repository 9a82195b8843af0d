using System.IO;
using System.Windows.Forms;
using alleBex.Core.Revit.Framework;

namespace alleBex.Core.Revit.UI
{
    /// <summary>
    /// The configuration form of the settings whose own form the build lost (the point coordinate
    /// system, the properties panel, the mechanical project parameters): the settings' properties
    /// in a property grid, above the configuration form's buttons. Title, icon and help come from
    /// the command that opens the settings.
    /// </summary>
    internal sealed class ConfigurationPropertiesForm<TConfiguration> : ValidatableForm, IConfigurationProvider<TConfiguration>, ICommandInfo
        where TConfiguration : ConfigurationDataBase, new()
    {
        private readonly ExternalCommandBase command;
        private readonly PropertyGrid PropertiesGrid;
        private readonly ConfigurationFormAction ConfigurationFormAction;

        public ConfigurationPropertiesForm(ExternalCommandBase command)
        {
            this.command = command;
            ConfigurationFormAction = new ConfigurationFormAction { Dock = DockStyle.Bottom, Name = "ConfigurationFormAction" };
            PropertiesGrid = new PropertyGrid { Dock = DockStyle.Fill, Name = "PropertiesGrid", ToolbarVisible = false };
            Controls.Add(PropertiesGrid);
            Controls.Add(ConfigurationFormAction);
        }

        /// <summary>
        /// The grid edits a copy, so the stored settings change only when the form is applied.
        /// </summary>
        public TConfiguration Configuration
        {
            get => (TConfiguration)PropertiesGrid.SelectedObject;
            set => PropertiesGrid.SelectedObject = value == null ? null : LibraryDataFactory.Create<TConfiguration>(LibraryDataFactory.Serialize(value), true, false);
        }

        public string Title => command.CommandName;

        public Stream IconResource => command.IconResource;

        public string HelpLink => command.HelpUrl;
    }
}
