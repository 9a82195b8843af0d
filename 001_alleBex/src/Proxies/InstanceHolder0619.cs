/*
 * Returns the ConnectorInRunDirection of an InsulatedSegment. Call and Invoke are two names for
 * the same read of that property.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0619
    {
        internal static Connector Call(InsulatedSegment segment) => segment.ConnectorInRunDirection;

        internal static Connector Invoke(InsulatedSegment segment) => segment.ConnectorInRunDirection;
    }
}
