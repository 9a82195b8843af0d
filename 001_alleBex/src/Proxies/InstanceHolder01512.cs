/*
 * Removes leading and trailing white space; for example, "  Pipe " becomes "Pipe".
 */
namespace alleBex
{
    internal static class InstanceHolder01512
    {
        internal static string Apply(string name) => name.Trim();
    }
}
