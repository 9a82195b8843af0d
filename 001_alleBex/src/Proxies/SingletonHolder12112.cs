/*
 * Copies the text into a new character array; null text throws.
 */
namespace alleBex
{
    internal static class SingletonHolder12112
    {
        internal static char[] Apply(string text) => text.ToCharArray();

        internal static char[] Call(string text) => text.ToCharArray();
    }
}
