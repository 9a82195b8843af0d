/*
 * Returns the file path of the assembly defining ExternalCommandBase; the path is empty when that
 * assembly was loaded from bytes.
 */
namespace alleBex
{
    internal static class SingletonHolder1204
    {
        internal static string Create() => typeof(ExternalCommandBase).Assembly.Location;
    }
}
