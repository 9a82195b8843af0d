using alleBex.Core.Revit.Integration;

namespace alleBex
{
    internal static class DataProfileCache
    {
        // No data profile: what a hash rule's lookup gives when the document lacks the rule's profile.
        internal static DataProfileDefinition Cache => null;
    }
}
