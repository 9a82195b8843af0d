using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class StaticHolder74
    {
        internal static void ec2d74bf3d0b90b77cdf0b75d79b761a960(UserFormConfigurationData configuration, SplitContainerControlData[] data) => configuration.SplitContainers = data;
    }
}
