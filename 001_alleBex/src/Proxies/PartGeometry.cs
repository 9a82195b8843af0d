/*
 * Reads the view's ViewDirection vector; Invoke and GetViewDirection return the same value, so
 * callers can use either.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class PartGeometry
    {
        internal static XYZ Invoke(View view) => view.ViewDirection;

        internal static XYZ GetViewDirection(View view) => view.ViewDirection;
    }
}
