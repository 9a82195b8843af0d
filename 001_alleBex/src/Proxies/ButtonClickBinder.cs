/*
 * Subscribes a handler to a control's Click event; both methods do the same.
 */
using System.Windows.Forms;
using System;

namespace alleBex
{
    internal static class ButtonClickBinder
    {
        /// <summary>
        /// Binding the same handler twice makes it run twice for each click.
        /// </summary>
        internal static void Invoke(Control control, EventHandler handler) => control.Click += handler;

        internal static void AddClickHandler(Control control, EventHandler handler) => control.Click += handler;
    }
}
