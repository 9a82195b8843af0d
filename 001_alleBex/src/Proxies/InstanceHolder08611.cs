/*
 * Returns the current double Value held by a Setting<double> instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder08611
    {
        internal static double Invoke(Setting<double> setting) => setting.Value;
    }
}
