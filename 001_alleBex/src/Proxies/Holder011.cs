/*
 * Reads the StartOrigin point of an ElementBand and returns it as an XYZ.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder011
    {
        internal static XYZ GetStartOrigin(ElementBand band) => band.StartOrigin;
    }
}
