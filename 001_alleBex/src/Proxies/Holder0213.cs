/*
 * Reads the SizeIsMaximized flag of a form configuration; Holder0434 sets this flag.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class Holder0213
    {
        internal static bool GetSizeIsMaximized(UserFormConfigurationData configuration) => configuration.SizeIsMaximized;
    }
}
