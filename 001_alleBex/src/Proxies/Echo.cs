/*
 * Returns the message saying that a value is required.
 */
using alleBex.Core.Revit.Integration;

namespace alleBex
{
    internal static class Echo
    {
        internal static string Invoke() => Messages.ValueRequired;
    }
}
