using System;

namespace alleBex
{
    /// <summary>
    /// Decides whether a licensed feature may be used. Condition is the gate's test, set when a
    /// licence is activated; while none is set, nothing passes. Each feature evaluated is recorded
    /// as a use.
    /// </summary>
    internal static class FeatureGate
    {
        internal static Func<bool> Condition { get; set; }

        /// <summary>
        /// Records a use of the feature and gives the gate's answer: null while no condition is
        /// set, otherwise whether the condition holds and the feature is on.
        /// </summary>
        internal static bool? Evaluate(string feature, bool enabled)
        {
            Func<bool> condition = Condition;
            if (condition == null)
            {
                return null;
            }
            bool passed = enabled && condition();
            UsageTracker.RecordCommand(feature, passed);
            return passed;
        }
    }
}
