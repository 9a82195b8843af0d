/*
 * Reports whether an add-in profile key has ShowOnlyCommon set to true.
 */
namespace alleBex
{
    internal static class Holder0506
    {
        internal static bool Call(AddinApplication.ProfileKey key) => key.ShowOnlyCommon;
    }
}
