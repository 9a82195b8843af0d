/*
 * Reads an ElementBand's StartOrigin. Invoke returns null for a null or non-band object instead of
 * throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder0518
    {
        internal static XYZ Invoke(object part) => (part as ElementBand)?.StartOrigin;

        internal static XYZ GetStartOrigin(ElementBand band) => band.StartOrigin;
    }
}
