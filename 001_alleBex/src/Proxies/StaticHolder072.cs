/*
 * Returns the string stored under the TitleBlockProblemsMessage resource each time it is called.
 */
namespace alleBex
{
    internal static class StaticHolder072
    {
        internal static string Invoke() => Properties.Resources.TitleBlockProblemsMessage;
    }
}
