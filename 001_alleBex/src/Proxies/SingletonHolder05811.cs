/*
 * Returns the HasInsulationEvaluationOption boolean setting from ManualSleevesDialog.
 */
namespace alleBex
{
    internal static class SingletonHolder05811
    {
        internal static Setting<bool> Invoke() => alleBex.Core.Revit.Sleeves.Forms.ManualSleevesDialog.HasInsulationEvaluationOption;
    }
}
