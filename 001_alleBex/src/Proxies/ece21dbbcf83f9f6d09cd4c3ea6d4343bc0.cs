using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class ece21dbbcf83f9f6d09cd4c3ea6d4343bc0
    {
        internal static int ec2d74bf3d0b90b77cdf0b75d79b761a960(UserFormConfigurationData configuration) => configuration.LocationX;
    }
}
