/*
 * Returns the string stored under the FamilyHasTypeCatalogMessage resource each time it is called.
 */
namespace alleBex
{
    internal static class StaticHolder109
    {
        internal static string Get() => Properties.Resources.FamilyHasTypeCatalogMessage;
    }
}
