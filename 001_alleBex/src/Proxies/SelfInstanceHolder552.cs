using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class SelfInstanceHolder552
    {
        internal static string ec2d74bf3d0b90b77cdf0b75d79b761a960(SplitContainerControlData data) => data.Name;
    }
}
