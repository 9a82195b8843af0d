/*
 * Casts an element to DetailLine, giving null when it is another kind of element.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class DetailLineCaster
    {
        internal static DetailLine TryCast(Element element) => element as DetailLine;
    }
}
