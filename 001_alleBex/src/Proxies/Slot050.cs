/*
 * Creates a detail curve from the given curve in the given view; Revit allows this only inside an
 * open transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Slot050
    {
        internal static DetailCurve Call(Autodesk.Revit.Creation.Document creation, View view, Curve curve) => creation.NewDetailCurve(view, curve);
    }
}
