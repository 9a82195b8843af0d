using System.IO;

namespace alleBex.Core.Revit.ParameterSync.Forms
{
    /// <summary>
    /// The form of a rule configuration takes its title, icon and help link from the command that
    /// opens it, so the same form serves the parameter sync, colour, macro and workset rules, and
    /// it provides each of their configurations.
    /// </summary>
    internal partial class ParameterSyncConfiguration : ICommandInfo,
        IConfigurationProvider<ParameterSyncData>, IConfigurationProvider<ColorizerData>,
        IConfigurationProvider<MacroExecutionData>, IConfigurationProvider<WorksetManagerData>
    {
        private readonly ExternalCommandBase command;

        internal ParameterSyncConfiguration(ExternalCommandBase command)
            : this()
        {
            this.command = command;
        }

        /// <summary>
        /// The rule command that is opening its configuration now; it registers itself before the
        /// form is shown, so the form (and what it starts) can find it.
        /// </summary>
        internal static ExternalCommandBase OpeningCommand { get; set; }

        private ExternalCommandBase Command => command ?? OpeningCommand ?? new ParameterSyncCommand();

        public string Title => Command.CommandName;

        public Stream IconResource => Command.IconResource;

        public string HelpLink => Command.HelpUrl;

        ParameterSyncData IConfigurationProvider<ParameterSyncData>.Configuration { get => GetConfiguration<ParameterSyncData>(); set => SetConfiguration(value); }

        ColorizerData IConfigurationProvider<ColorizerData>.Configuration { get => GetConfiguration<ColorizerData>(); set => SetConfiguration(value); }

        MacroExecutionData IConfigurationProvider<MacroExecutionData>.Configuration { get => GetConfiguration<MacroExecutionData>(); set => SetConfiguration(value); }

        WorksetManagerData IConfigurationProvider<WorksetManagerData>.Configuration { get => GetConfiguration<WorksetManagerData>(); set => SetConfiguration(value); }

        private TConfiguration GetConfiguration<TConfiguration>() where TConfiguration : ParameterSyncData => RulesGrid.SelectedObject as TConfiguration;

        /// <summary>
        /// The grid edits a copy, so the stored configuration changes only when the form is applied.
        /// </summary>
        private void SetConfiguration<TConfiguration>(TConfiguration value) where TConfiguration : ParameterSyncData, new()
            => RulesGrid.SelectedObject = value == null ? null : LibraryDataFactory.Create<TConfiguration>(LibraryDataFactory.Serialize(value), true, false);
    }
}
