/*
 * Returns the RevitLinkInstance stored in the wrapper's Link, read on each call.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SubtotalAggregator
    {
        internal static RevitLinkInstance Invoke(LinkedElementWrapper wrapper) => wrapper.Link;
    }
}
