/*
 * Subtracts right from left, giving the vector that points from right to left; for example,
 * (3,4,0) minus (1,1,0) is (2,3,0). All six methods compute exactly this.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder1104
    {
        internal static XYZ Call(XYZ left, XYZ right) => left - right;

        internal static XYZ Create(XYZ left, XYZ right) => left - right;

        internal static XYZ Get(XYZ left, XYZ right) => left - right;

        internal static XYZ GetDirection(XYZ left, XYZ right) => left - right;

        internal static XYZ Invoke(XYZ left, XYZ right) => left - right;

        internal static XYZ Subtract(XYZ left, XYZ right) => left - right;
    }
}
