/*
 * Reports IsReadOnly for Revit objects: Call and Invoke do so for a parameter, and a further Call
 * overload does so for an element location.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder1046
    {
        internal static bool Call(Parameter parameter) => parameter.IsReadOnly;

        internal static bool Invoke(Parameter parameter) => parameter.IsReadOnly;

        internal static bool Call(Location location) => location.IsReadOnly;
    }
}
