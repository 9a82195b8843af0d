/*
 * Replaces HangerPlacementCommand3's static WorkerGenerator, which maps a profile to a function
 * that creates a HangerPlacementBase.
 */
using alleBex.Core.Revit.HangerPlacement;
using System;

namespace alleBex
{
    internal static class InstanceHolder0123
    {
        internal static void Invoke(Func<HangerFamiliesConfigurationProfileBase, Func<HangerPlacementBase>> value) => HangerPlacementCommand3.WorkerGenerator = value;
    }
}
