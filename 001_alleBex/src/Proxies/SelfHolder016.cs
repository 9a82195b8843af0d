/*
 * Both methods read the router's CurrentOffset and return it as a double; they behave the same.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder016
    {
        internal static double Call(ConnectorRouter router) => router.CurrentOffset;

        internal static double Invoke(ConnectorRouter router) => router.CurrentOffset;
    }
}
