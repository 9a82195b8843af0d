/*
 * Reads the MultiRunConfigData held by a hanger placement object.
 */
namespace alleBex
{
    internal static class Holder0818
    {
        internal static MultiRunConfigData Get(HangerPlacementBase placement) => placement.MultiRunConfigData;
    }
}
