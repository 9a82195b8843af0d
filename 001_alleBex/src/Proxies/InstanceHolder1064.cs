/*
 * Returns the renumber configuration attached to a renumber command button.
 */
using alleBex.Core.Revit.Renumber;

namespace alleBex
{
    internal static class InstanceHolder1064
    {
        internal static RenumberConfigurationData Invoke(RenumberCommandButton button) => button.RenumberConfig;
    }
}
