using alleBex.Core.Revit.UI;

namespace alleBex
{
    internal static class SingletonHolder80
    {
        internal static ChangeTracker ec2d74bf3d0b90b77cdf0b75d79b761a960(IStatusProvider provider) => provider.StatusInfo;
    }
}
