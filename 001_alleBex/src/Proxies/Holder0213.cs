using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class Holder0213
    {
        internal static bool ec2d74bf3d0b90b77cdf0b75d79b761a960(UserFormConfigurationData configuration) => configuration.SizeIsMaximized;
    }
}
