/*
 * Reads the LookUpColumnCaptionFormat string from UIResources, taking no arguments.
 */
using alleBex.Core.Revit.UI;

namespace alleBex
{
    internal static class SingletonHolder0745
    {
        internal static string Call() => UIResources.LookUpColumnCaptionFormat;
    }
}
