/*
 * Stores the given options in the button's RenumberOptions property, replacing any earlier value.
 */
using alleBex.Core.Revit.Renumber;

namespace alleBex
{
    internal static class RenumberOptionsSetter
    {
        internal static void Invoke(RenumberCommandButton button, RenumberOptionsConfigurationData options) => button.RenumberOptions = options;
    }
}
