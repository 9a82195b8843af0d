/*
 * Reads the StartPosition setting of a Windows Forms form.
 */
using System.Windows.Forms;

namespace alleBex
{
    internal static class StaticHolder081
    {
        internal static FormStartPosition GetStartPosition(Form form) => form.StartPosition;
    }
}
