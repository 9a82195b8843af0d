/*
 * Returns the collection mode set in the renumber options configuration, unchanged.
 */
using alleBex.Core.Revit.Renumber;

namespace alleBex
{
    internal static class IronMantleHolder
    {
        internal static RenumberCollectionMode Call(RenumberOptionsConfigurationData options) => options.CollectionMode;
    }
}
