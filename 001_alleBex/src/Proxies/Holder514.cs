/*
 * Processes the Windows messages waiting in the queue, so the UI can repaint during long work.
 */
namespace alleBex
{
    internal static class Holder514
    {
        internal static void Invoke() => System.Windows.Forms.Application.DoEvents();
    }
}
