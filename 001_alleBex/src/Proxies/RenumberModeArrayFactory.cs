/*
 * Creates a RenumberCollectionMode array of the given length, with each slot at the type's default
 * value.
 */
using alleBex.Core.Revit.Renumber;

namespace alleBex
{
    internal static class RenumberModeArrayFactory
    {
        internal static RenumberCollectionMode[] CreateArray(int length) => new RenumberCollectionMode[length];
    }
}
