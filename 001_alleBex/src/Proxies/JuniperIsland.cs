/*
 * Closes the given Windows Forms form by calling Form.Close on it.
 */
using System.Windows.Forms;

namespace alleBex
{
    internal static class JuniperIsland
    {
        internal static void Invoke(Form form) => form.Close();
    }
}
