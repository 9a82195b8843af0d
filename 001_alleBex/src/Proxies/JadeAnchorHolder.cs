/*
 * Returns the SpoolSheetExistsFormat text from the project resources, read on each call.
 */
namespace alleBex
{
    internal static class JadeAnchorHolder
    {
        internal static string Get() => Properties.Resources.SpoolSheetExistsFormat;
    }
}
