/*
 * Returns the IsValid flag of an element wrapper, exactly as the wrapper reports it.
 */
namespace alleBex
{
    internal static class InstanceHolder510
    {
        internal static bool Invoke(ElementWrapper wrapper) => wrapper.IsValid;
    }
}
