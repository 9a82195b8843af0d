/*
 * Reports whether a view placement result has a loaded placement view.
 */
namespace alleBex
{
    internal static class SingletonHolder130
    {
        internal static bool Invoke(ViewPlacementResult result) => result.HasLoadedPlacementView;
    }
}
