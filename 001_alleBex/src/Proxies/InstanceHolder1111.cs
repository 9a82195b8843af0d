/*
 * Creates a new FabricationHangerHelpers.CachedLambdas instance on each call.
 */
namespace alleBex
{
    internal static class InstanceHolder1111
    {
        internal static FabricationHangerHelpers.CachedLambdas Call() => new FabricationHangerHelpers.CachedLambdas();
    }
}
