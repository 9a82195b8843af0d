/*
 * Returns the resource format text for a shared parameters file error.
 */
namespace alleBex
{
    internal static class ErrorTextHolder
    {
        internal static string Invoke() => Properties.Resources.SharedParametersFileErrorFormat;
    }
}
