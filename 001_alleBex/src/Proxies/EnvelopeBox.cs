/*
 * Returns the resource text for the connector link button.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class EnvelopeBox
    {
        internal static string Get() => RoutingResources.ConnectorLinkButtonText;
    }
}
