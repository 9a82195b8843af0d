/*
 * Returns a view's ViewDirection, the vector that points from the view toward the viewer; all four
 * methods are interchangeable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class NormalProvider
    {
        internal static XYZ Call(View view) => view.ViewDirection;

        internal static XYZ Get(View view) => view.ViewDirection;

        internal static XYZ GetNormal(View view) => view.ViewDirection;

        internal static XYZ Invoke(View view) => view.ViewDirection;
    }
}
