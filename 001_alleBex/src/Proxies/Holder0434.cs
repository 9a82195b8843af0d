/*
 * Writes the SizeIsMaximized flag of a form configuration, the same flag Holder0213 reads back.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class Holder0434
    {
        internal static void SetSizeIsMaximized(UserFormConfigurationData configuration, bool maximized) => configuration.SizeIsMaximized = maximized;
    }
}
