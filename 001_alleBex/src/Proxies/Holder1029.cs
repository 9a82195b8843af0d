/*
 * Reads the button label text defined by an external command instance.
 */
namespace alleBex
{
    internal static class Holder1029
    {
        internal static string Invoke(ExternalCommandBase command) => command.ButtonLabel;
    }
}
