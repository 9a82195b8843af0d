using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class ec2b23934964727d15f8b589f862e70da60
    {
        internal static string ec2d74bf3d0b90b77cdf0b75d79b761a960(UserFormConfigurationData configuration) => configuration.Name;
    }
}
