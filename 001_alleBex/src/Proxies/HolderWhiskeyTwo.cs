/*
 * Returns the Revit XYZ.Zero point (0,0,0); the five methods differ only in name and all give that
 * same value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class HolderWhiskeyTwo
    {
        internal static XYZ Apply() => XYZ.Zero;

        internal static XYZ Call() => XYZ.Zero;

        internal static XYZ Get() => XYZ.Zero;

        internal static XYZ Invoke() => XYZ.Zero;

        internal static XYZ GetZero() => XYZ.Zero;
    }
}
