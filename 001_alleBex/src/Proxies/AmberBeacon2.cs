/*
 * Creates a new ParameterCopier2.CopyCache instance on each call.
 */
namespace alleBex
{
    internal static class AmberBeacon2
    {
        internal static ParameterCopier2.CopyCache Call() => new ParameterCopier2.CopyCache();
    }
}
