/*
 * Both methods return the view's SketchPlane property, so either name reads the same sketch plane.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SlotHolder090
    {
        internal static SketchPlane Call(View view) => view.SketchPlane;

        internal static SketchPlane Invoke(View view) => view.SketchPlane;
    }
}
