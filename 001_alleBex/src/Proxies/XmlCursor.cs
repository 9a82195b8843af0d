/*
 * Returns the PropertiesRefreshedNotice string from ExtensionResources.
 */
namespace alleBex
{
    internal static class XmlCursor
    {
        internal static string Call() => ExtensionResources.PropertiesRefreshedNotice;
    }
}
