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

        public string Title => (command ?? new ParameterSyncCommand()).CommandName;

        public Stream IconResource => (command ?? new ParameterSyncCommand()).IconResource;

        public string HelpLink => (command ?? new ParameterSyncCommand()).HelpUrl;
    }
}
