using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class ec2b23934964727d15f8b589f862e70da60
    {
        internal static string GetName(UserFormConfigurationData configuration) => configuration.Name;
    }
}
