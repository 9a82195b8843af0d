/*
 * Three methods under different names all return the Line of the given route trace; a null trace
 * throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Estuary3
    {
        internal static Line Call(RouteTrace trace) => trace.Line;

        internal static Line Invoke(RouteTrace trace) => trace.Line;

        internal static Line Evaluate(RouteTrace trace) => trace.Line;
    }
}
