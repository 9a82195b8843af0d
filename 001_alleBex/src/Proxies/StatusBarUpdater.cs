/*
 * Replaces every underscore with a space, so "a_b_c" becomes "a b c"; null text throws.
 */
namespace alleBex
{
    internal static class StatusBarUpdater
    {
        internal static string Call(string text) => text.Replace('_', ' ');
    }
}
