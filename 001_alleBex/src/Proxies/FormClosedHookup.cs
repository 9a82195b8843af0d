/*
 * Subscribes the handler to the form's FormClosed event; subscribing the same handler twice makes
 * it run twice.
 */
using System.Windows.Forms;

namespace alleBex
{
    internal static class FormClosedHookup
    {
        internal static void Call(Form form, FormClosedEventHandler handler) => form.FormClosed += handler;
    }
}
