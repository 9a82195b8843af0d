using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class Sable3
    {
        internal static int ec2d74bf3d0b90b77cdf0b75d79b761a960(UserFormConfigurationData configuration) => configuration.SizeWidth;
    }
}
