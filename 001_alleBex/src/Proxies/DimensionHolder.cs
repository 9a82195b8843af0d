/*
 * Creates a dimension in a view along a line, measuring between the given references, through the
 * creation document.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class DimensionHolder
    {
        internal static Dimension Call(Autodesk.Revit.Creation.Document creation, View view, Line line, ReferenceArray references) => creation.NewDimension(view, line, references);
    }
}
