/*
 * Returns the Revit link instance recorded as the host of an element band.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder10312
    {
        internal static RevitLinkInstance GetHost(ElementBand band) => band.Host;
    }
}
