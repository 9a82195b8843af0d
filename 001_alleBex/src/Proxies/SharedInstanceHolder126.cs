/*
 * Builds tooltip info from an object identifying the hovered item and its tooltip text.
 */
using DevExpress.Utils;

namespace alleBex
{
    internal static class SharedInstanceHolder126
    {
        internal static ToolTipControlInfo Get(object value, string text) => new ToolTipControlInfo(value, text);
    }
}
