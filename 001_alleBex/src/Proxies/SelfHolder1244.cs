/*
 * Returns the SleeveTypeNotFoundMessage string from the project's Properties.Resources.
 */
namespace alleBex
{
    internal static class SelfHolder1244
    {
        internal static string Invoke() => Properties.Resources.SleeveTypeNotFoundMessage;
    }
}
