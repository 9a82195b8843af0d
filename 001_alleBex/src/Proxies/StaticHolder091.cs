/*
 * Returns the AlignUnions flag of an auto-coupling configuration as a bool, read straight from the
 * configuration object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.AutoCoupling;

namespace alleBex
{
    internal static class StaticHolder091
    {
        internal static bool Call(AutoCouplingConfigurationData configuration) => configuration.AlignUnions;
    }
}
