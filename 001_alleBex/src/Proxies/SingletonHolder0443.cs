/*
 * Returns the SurfacePatternName of the given parameter sync rule.
 */
using alleBex.Core.Revit.ParameterSync;

namespace alleBex
{
    internal static class SingletonHolder0443
    {
        internal static string Invoke(ParameterSyncDataRule rule) => rule.SurfacePatternName;
    }
}
