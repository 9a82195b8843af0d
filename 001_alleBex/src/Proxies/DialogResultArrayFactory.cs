/*
 * Makes a DialogResult array whose elements all start as DialogResult.None.
 */
using System.Windows.Forms;

namespace alleBex
{
    internal static class DialogResultArrayFactory
    {
        internal static DialogResult[] CreateArray(int length) => new DialogResult[length];
    }
}
