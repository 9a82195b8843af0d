using System.Windows.Forms;

namespace alleBex
{
    internal static class InstanceHolder0323
    {
        /// <summary>
        /// When true, the user is asked before an existing file is replaced.
        /// </summary>
        internal static void Call(SaveFileDialog dialog, bool overwritePrompt) => dialog.OverwritePrompt = overwritePrompt;
    }
}
