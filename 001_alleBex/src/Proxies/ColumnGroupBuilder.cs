/*
 * Gives the standard Windows Forms hand cursor.
 */
using System.Windows.Forms;

namespace alleBex
{
    internal static class ColumnGroupBuilder
    {
        internal static Cursor Call() => Cursors.Hand;
    }
}
