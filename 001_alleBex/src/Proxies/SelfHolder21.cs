using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class SelfHolder21
    {
        internal static void ec2d74bf3d0b90b77cdf0b75d79b761a960(UserFormConfigurationData configuration, int height) => configuration.SizeHeight = height;
    }
}
