/*
 * Reads the Title string from the given command information object.
 */
namespace alleBex
{
    internal static class FormTitleReader
    {
        internal static string Invoke(ICommandInfo commandInfo) => commandInfo.Title;
    }
}
