/*
 * Applies the generator to the profile and returns the factory it yields without calling it, so no
 * placement is created here.
 */
using System;
using alleBex.Core.Revit.HangerPlacement;

namespace alleBex
{
    internal static class Slot0072
    {
        internal static Func<HangerPlacementBase> Invoke(Func<HangerFamiliesConfigurationProfileBase, Func<HangerPlacementBase>> generator, HangerFamiliesConfigurationProfileBase profile) => generator(profile);
    }
}
