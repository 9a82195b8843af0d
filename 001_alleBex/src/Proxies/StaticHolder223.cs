/*
 * Sets the height of a Revit connector to the given value through its Height property.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder223
    {
        internal static void Invoke(Connector connector, double value) => connector.Height = value;
    }
}
