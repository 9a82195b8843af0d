/*
 * Passes the given application object to UsageTracker.RecordSession.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class SelfInstanceHolder292
    {
        internal static void Invoke(ApplicationBase application) => UsageTracker.RecordSession(application);
    }
}
