/*
 * Makes an array of control and handler pairs of the given length, with each pair starting as two
 * nulls.
 */
using System;
using System.Windows.Forms;

namespace alleBex
{
    internal static class ControlEventHandlerArrayFactory
    {
        internal static (Control, EventHandler)[] CreateArray(int length) => new (Control, EventHandler)[length];
    }
}
