/*
 * Sets the caller's nullable connector type to null through the ref parameter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class NullableConnectorTypeResetter
    {
        internal static void Reset(ref ConnectorType? value) => value = null;
    }
}
