using System.IO;

namespace alleBex.Core.Revit.Sleeves.Forms
{
    /// <summary>
    /// The title, help link and icon of the sleeves configuration dialog: those of the command
    /// that opens it.
    /// </summary>
    internal sealed class DialogResources
    {
        private readonly SleevesCommand command = new SleevesCommand();

        public string SleevesConfigurationDialogTitle => command.CommandName;

        public string SleevesConfigurationDialogHelpLink => command.HelpUrl;

        /// <summary>
        /// The caller disposes the stream after reading the icon.
        /// </summary>
        public Stream SleevesConfigurationDialogIcon16 => command.IconResource;
    }
}
