/*
 * Returns the number of sync rules in the array as a long.
 */
using alleBex.Core.Revit.ParameterSync;

namespace alleBex
{
    internal static class ParameterSyncRuleArrayLengthReader
    {
        internal static long GetLength(ParameterSyncDataRule[] rules) => rules.LongLength;
    }
}
