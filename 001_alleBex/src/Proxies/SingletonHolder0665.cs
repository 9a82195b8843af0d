/*
 * Returns HangerPlacementCommand3.WorkerGenerator, a function that maps a hanger families profile
 * to a function producing a HangerPlacementBase.
 */
using System;
using alleBex.Core.Revit.HangerPlacement;

namespace alleBex
{
    internal static class SingletonHolder0665
    {
        internal static Func<HangerFamiliesConfigurationProfileBase, Func<HangerPlacementBase>> Get() => HangerPlacementCommand3.WorkerGenerator;
    }
}
