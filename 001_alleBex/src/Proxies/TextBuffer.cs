/*
 * Returns the string FabricationPatternResources.Electrical; the other using directives are not
 * needed by it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class TextBuffer
    {
        internal static string Invoke() => FabricationPatternResources.Electrical;
    }
}
