/*
 * Sets the joint's DisconnectFrom connector to the given connector, replacing any previous value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ServiceHolder34
    {
        internal static void Invoke(ConnectorJoint joint, Connector connector) => joint.DisconnectFrom = connector;
    }
}
