/*
 * Formats one argument into format, so "{0} sheets" with 3 gives "3 sheets"; a malformed format
 * throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StringFormatter
    {
        internal static string InvokeDirect(string format, object argument) => string.Format(format, argument);
    }
}
