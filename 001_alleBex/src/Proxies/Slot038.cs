/*
 * Stores the timestamp string in the static API.ExecutionTimestamp, replacing its earlier value.
 */
using alleBex.Core.Revit.Integration;

namespace alleBex
{
    internal static class Slot038
    {
        internal static void Invoke(string timestamp) => API.ExecutionTimestamp = timestamp;
    }
}
