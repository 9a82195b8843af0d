/*
 * Sets the collection mode on the given renumber options object, overwriting any earlier mode.
 */
using alleBex.Core.Revit.Renumber;

namespace alleBex
{
    internal static class SingletonHolder00611
    {
        internal static void Call(RenumberOptionsConfigurationData options, RenumberCollectionMode mode) => options.CollectionMode = mode;
    }
}
