/*
 * Two Invoke overloads read the Distance double, one from an ElementKey and one from a
 * ReferenceHit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder1016
    {
        internal static double Invoke(ElementKey key) => key.Distance;

        internal static double Invoke(ReferenceHit item) => item.Distance;
    }
}
