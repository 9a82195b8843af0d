/*
 * Creates a new SpoolingException carrying the given message and leaves throwing it to the caller.
 */
namespace alleBex
{
    internal static class SpoolingErrorFactory
    {
        internal static SpoolingExtensions.SpoolingException Invoke(string message) => new SpoolingExtensions.SpoolingException(message);
    }
}
