/*
 * Sets the static HangerPlacementBase.MinimumTrapezeVersion to the given integer.
 */
namespace alleBex
{
    internal static class InstanceHolder08110
    {
        internal static void Invoke(int value) => HangerPlacementBase.MinimumTrapezeVersion = value;
    }
}
