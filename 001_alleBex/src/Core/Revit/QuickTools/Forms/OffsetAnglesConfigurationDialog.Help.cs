namespace alleBex.Core.Revit.QuickTools.Forms
{
    internal sealed partial class OffsetAnglesConfigurationDialog
    {
        /// <summary>
        /// The help topic of the preset angles dialog, given to the button that opens it.
        /// </summary>
        public static string HelpTopic => Properties.Resources.OffsetAnglesHelpTopic;
    }
}
