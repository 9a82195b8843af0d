using System.IO;

namespace alleBex.Core.Revit.ParameterSync.Forms
{
    /// <summary>
    /// The form of a rule configuration takes its title, icon and help link from the command that
    /// opens it, so the same form serves the parameter sync, colour, macro and workset rules.
    /// </summary>
    internal partial class ParameterSyncConfiguration : ICommandInfo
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
    }
}
