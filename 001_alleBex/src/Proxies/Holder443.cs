/*
 * Creates a new, empty dictionary from Revit TextTreatment values to strings, for the caller to
 * fill.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Fabrication;

namespace alleBex
{
    internal static class Holder443
    {
        internal static Dictionary<TextTreatment, string> Get() => new Dictionary<TextTreatment, string>();
    }
}
