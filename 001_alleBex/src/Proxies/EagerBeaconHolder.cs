/*
 * Builds a string from a character array by copying its characters.
 */
namespace alleBex
{
    internal static class EagerBeaconHolder
    {
        internal static string Call(char[] characters) => new string(characters);
    }
}
