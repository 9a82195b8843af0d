/*
 * Returns the ChangeTracker that a status provider exposes as StatusInfo.
 */
using alleBex.Core.Revit.UI;

namespace alleBex
{
    internal static class SingletonHolder80
    {
        internal static ChangeTracker GetStatusInfo(IStatusProvider provider) => provider.StatusInfo;
    }
}
