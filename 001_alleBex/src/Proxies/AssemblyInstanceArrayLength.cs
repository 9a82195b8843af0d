/*
 * Returns the number of assembly instances in the array, as a long.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class AssemblyInstanceArrayLength
    {
        internal static long GetLength(AssemblyInstance[] assemblies) => assemblies.LongLength;
    }
}
