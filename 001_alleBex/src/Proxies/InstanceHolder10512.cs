/*
 * Builds default configuration text seeded with a new PredictiveSpoolConfigurationData instance on
 * each call.
 */
using alleBex.Mechanical.Revit.Spooling;

namespace alleBex
{
    internal static class InstanceHolder10512
    {
        internal static alleBex.Core.Revit.ParameterSync.DefaultConfigurationText Get() => new alleBex.Core.Revit.ParameterSync.DefaultConfigurationText(new PredictiveSpoolConfigurationData());
    }
}
