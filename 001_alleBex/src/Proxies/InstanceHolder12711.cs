/*
 * Returns the localized button text for the trim-extend action.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder12711
    {
        internal static string Get() => RoutingResources.TrimExtendButtonText;
    }
}
