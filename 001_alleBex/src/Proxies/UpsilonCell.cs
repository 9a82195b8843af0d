/*
 * Returns the profile's AlignHangerToBottomOfInsulation flag, read at the moment of the call.
 */
using alleBex.Core.Revit.HangerPlacement;

namespace alleBex
{
    internal static class UpsilonCell
    {
        internal static bool Invoke(HangerFamiliesConfigurationProfileBase profile) => profile.AlignHangerToBottomOfInsulation;
    }
}
