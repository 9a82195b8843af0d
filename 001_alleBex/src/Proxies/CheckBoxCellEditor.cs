/*
 * Sets the text for a bool? value; a null key throws ArgumentNullException.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class CheckBoxCellEditor
    {
        internal static void Call(Dictionary<bool?, string> choices, bool? value, string text) => choices[value] = text;
    }
}
