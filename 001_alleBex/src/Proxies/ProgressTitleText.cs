/*
 * Returns the resource text GenerateSpoolViewsTitle on each call.
 */
namespace alleBex
{
    internal static class ProgressTitleText
    {
        internal static string Invoke() => Properties.Resources.GenerateSpoolViewsTitle;
    }
}
