using System;
using Autodesk.Revit.UI;

namespace alleBex
{
    /// <summary>
    /// One button of a list the user fills (shortcuts, tags): the ribbon button and what a click
    /// on it does.
    /// </summary>
    internal sealed class ButtonEntry
    {
        public ButtonEntry(PushButton button, Action clickMethod)
        {
            Button = button;
            ClickMethod = clickMethod;
        }

        public PushButton Button { get; }

        public Action ClickMethod { get; set; }
    }
}
