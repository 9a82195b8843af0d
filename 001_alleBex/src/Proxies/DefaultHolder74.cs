/*
 * Moves an element's location by a translation vector and returns whether Revit moved it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class DefaultHolder74
    {
        internal static bool Invoke(Location location, XYZ translation) => location.Move(translation);
    }
}
