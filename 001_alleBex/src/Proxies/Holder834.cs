/*
 * Returns the part's custom data text stored under the given custom data ID.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder834
    {
        internal static string Invoke(FabricationPart part, int customId) => part.GetPartCustomDataText(customId);
    }
}
