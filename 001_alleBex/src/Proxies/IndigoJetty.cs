/*
 * Returns the NoActiveViewNotice string from ExtensionResources.
 */
namespace alleBex
{
    internal static class IndigoJetty
    {
        internal static string Call() => ExtensionResources.NoActiveViewNotice;
    }
}
