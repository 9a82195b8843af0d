using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class SelfInstanceHolder009
    {
        internal static SplitContainerControlData[] ec2d74bf3d0b90b77cdf0b75d79b761a960(UserFormConfigurationData configuration) => configuration.SplitContainers;
    }
}
