/*
 * Returns IdeasCommand.IdeasPageUrl, a string read from the command's static member.
 */
namespace alleBex
{
    internal static class Host095
    {
        internal static string Invoke() => IdeasCommand.IdeasPageUrl;
    }
}
