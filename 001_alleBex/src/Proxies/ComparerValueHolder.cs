/*
 * Holds a static Connector3 field that nothing in this class sets, so it keeps its default value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ComparerValueHolder
    {
        internal static readonly Connector3 ComparerValue;
    }
}
