namespace alleBex
{
    internal static partial class Dialogs
    {
        /// <summary>
        /// Asks whether to run the command again; true when the user confirms.
        /// </summary>
        public static bool AskToRepeat()
        {
            return Confirm(Properties.Resources.RepeatCommandQuestion);
        }
    }
}
