/*
 * Reads the Text of a WindowInfo passed by ref.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class OmicronAnchor
    {
        internal static string GetText(ref WindowInfo window) => window.Text;
    }
}
