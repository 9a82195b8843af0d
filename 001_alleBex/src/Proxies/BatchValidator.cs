/*
 * Returns whether a view placement result succeeded.
 */
namespace alleBex
{
    internal static class BatchValidator
    {
        internal static bool Invoke(ViewPlacementResult result) => result.Success;
    }
}
