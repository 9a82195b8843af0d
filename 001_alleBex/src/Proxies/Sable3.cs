/*
 * Returns the stored SizeWidth integer from a user form configuration.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class Sable3
    {
        internal static int GetSizeWidth(UserFormConfigurationData configuration) => configuration.SizeWidth;
    }
}
