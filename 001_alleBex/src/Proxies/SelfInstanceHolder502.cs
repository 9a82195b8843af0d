/*
 * Returns the RelativePosition XYZ of the given ConnectorJoint.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfInstanceHolder502
    {
        internal static XYZ Invoke(ConnectorJoint joint) => joint.RelativePosition;
    }
}
