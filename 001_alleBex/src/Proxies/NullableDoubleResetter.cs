/*
 * Sets the caller's nullable double to null through the ref parameter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class NullableDoubleResetter
    {
        internal static void ResetNullableDouble(ref double? value) => value = null;
    }
}
