using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder02913
    {
        /// <summary>
        /// Both methods return the same prompt; lookup follows the current UI culture.
        /// </summary>
        internal static string Get() => RoutingResources.PickRunPointPrompt;

        internal static string Invoke() => RoutingResources.PickRunPointPrompt;
    }
}
