/*
 * Returns the curve made by CreateReversed, which runs opposite to the input curve's direction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ReverseHolder
    {
        internal static Curve Invoke(Curve curve) => curve.CreateReversed();
    }
}
