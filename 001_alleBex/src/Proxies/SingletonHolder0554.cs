/*
 * Assigns a sketch plane to a view. Call and Invoke share one body, so either one sets
 * View.SketchPlane.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0554
    {
        internal static void Call(View view, SketchPlane sketchPlane) => view.SketchPlane = sketchPlane;

        internal static void Invoke(View view, SketchPlane sketchPlane) => view.SketchPlane = sketchPlane;
    }
}
