/*
 * Reads whether the family load options recorded a load attempt.
 */
namespace alleBex
{
    internal static class MessageCheck
    {
        internal static bool Invoke(FamilyLoadOptions options) => options.FamilyLoadAttempted;
    }
}
