/*
 * Creates an ElementConnectorInfo array of the given length; each slot starts at the type's
 * default value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelectionRuleArrayFactory
    {
        internal static ElementConnectorInfo[] NewArray(int length) => new ElementConnectorInfo[length];
    }
}
