/*
 * Returns the RevitNameResources entry LayerMappingName2 on each call.
 */
namespace alleBex
{
    internal static class PsiVault
    {
        internal static string Get() => RevitNameResources.LayerMappingName2;
    }
}
