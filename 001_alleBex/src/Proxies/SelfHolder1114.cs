/*
 * Converts a color to its HTML form, which is a name for named colors such as Red and #RRGGBB
 * otherwise.
 */
namespace alleBex
{
    internal static class SelfHolder1114
    {
        internal static string Get(System.Drawing.Color color) => System.Drawing.ColorTranslator.ToHtml(color);
    }
}
