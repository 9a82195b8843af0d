/*
 * Supplies Encoding.UTF8, the same instance that FooterTextFormatter returns.
 */
using System.Text;

namespace alleBex
{
    internal static class Holder004
    {
        internal static Encoding Invoke() => Encoding.UTF8;
    }
}
