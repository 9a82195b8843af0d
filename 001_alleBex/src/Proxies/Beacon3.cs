/*
 * Sets how a tag's leader ends, attached or free.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Beacon3
    {
        internal static void Invoke(IndependentTag tag, LeaderEndCondition condition) => tag.LeaderEndCondition = condition;
    }
}
