/*
 * Creates a new PredictiveSpoolConfiguration and returns it as an ICommandInfo.
 */
using alleBex.Mechanical.Revit.Spooling;

namespace alleBex
{
    internal static class Amber3
    {
        internal static ICommandInfo Get() => new alleBex.Mechanical.Revit.Spooling.Forms.PredictiveSpoolConfiguration();
    }
}
