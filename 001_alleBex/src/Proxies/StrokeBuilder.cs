/*
 * Returns the string UIResources.ImportFileText, read again on each call to Call.
 */
using alleBex.Core.Revit.UI;

namespace alleBex
{
    internal static class StrokeBuilder
    {
        internal static string Call() => UIResources.ImportFileText;
    }
}
