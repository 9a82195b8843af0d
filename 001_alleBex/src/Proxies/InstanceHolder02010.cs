using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder02010
    {
        /// <summary>
        /// Connector the joint is to be reattached to.
        /// </summary>
        internal static Connector Invoke(ConnectorJoint joint) => joint.ReconnectTo;
    }
}
