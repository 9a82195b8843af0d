/*
 * Supplies the UTF-8 encoding instance from System.Text.Encoding.
 */
using System.Text;

namespace alleBex
{
    internal static class FooterTextFormatter
    {
        internal static Encoding Invoke() => Encoding.UTF8;
    }
}
