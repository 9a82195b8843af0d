/*
 * Reads a view's up direction; all three methods return the same View.UpDirection vector.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class BoxMinFactory
    {
        internal static XYZ Get(View view) => view.UpDirection;

        internal static XYZ Invoke(View view) => view.UpDirection;

        internal static XYZ GetUpDirection(View view) => view.UpDirection;
    }
}
