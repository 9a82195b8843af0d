/*
 * Reads the title of a command info object.
 */
namespace alleBex
{
    internal static class DisplayNameAccessor
    {
        internal static string Invoke(ICommandInfo commandInfo) => commandInfo.Title;
    }
}
