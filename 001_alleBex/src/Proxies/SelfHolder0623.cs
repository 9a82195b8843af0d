/*
 * Creates and returns a new, empty Windows Forms ImageList on every call.
 */
using System.Windows.Forms;

namespace alleBex
{
    internal static class SelfHolder0623
    {
        internal static ImageList Get() => new ImageList();
    }
}
