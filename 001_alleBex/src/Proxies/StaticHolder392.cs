/*
 * Reads the right direction vector of a Revit view. The four methods are identical forwarders, and
 * each returns the view's RightDirection property.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder392
    {
        internal static XYZ Call(View view) => view.RightDirection;

        internal static XYZ Get(View view) => view.RightDirection;

        internal static XYZ Invoke(View view) => view.RightDirection;

        internal static XYZ GetRightDirection(View view) => view.RightDirection;
    }
}
