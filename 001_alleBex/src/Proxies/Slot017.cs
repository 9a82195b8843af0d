/*
 * Sets the connector router's CurrentOffset to the given offset value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Slot017
    {
        internal static void Call(ConnectorRouter router, double offset) => router.CurrentOffset = offset;
    }
}
