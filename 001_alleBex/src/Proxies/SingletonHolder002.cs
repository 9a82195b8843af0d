/*
 * Creates a new ManualSleeveCommand.PredicateCache instance on every call, never reusing one.
 */
namespace alleBex
{
    internal static class SingletonHolder002
    {
        internal static ManualSleeveCommand.PredicateCache Get() => new ManualSleeveCommand.PredicateCache();
    }
}
