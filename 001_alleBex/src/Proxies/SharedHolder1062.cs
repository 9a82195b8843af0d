/*
 * Returns the shared ElementWrapper.Empty value.
 */
namespace alleBex
{
    internal static class SharedHolder1062
    {
        internal static ElementWrapper Create() => ElementWrapper.Empty;
    }
}
