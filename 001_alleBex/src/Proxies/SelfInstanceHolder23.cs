/*
 * Creates a new System.Text.ASCIIEncoding, which encodes characters above 0x7F as '?'.
 */
using System.Text;

namespace alleBex
{
    internal static class SelfInstanceHolder23
    {
        internal static ASCIIEncoding Invoke() => new ASCIIEncoding();
    }
}
