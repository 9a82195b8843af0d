/*
 * Reads which multi-run action mode an auto-coupling configuration is set to use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.AutoCoupling;
using alleBex.Core.Revit.MultiRun;

namespace alleBex
{
    internal static class InstanceHolder10412
    {
        internal static MultiRunActionModes Call(AutoCouplingConfigurationData configuration) => configuration.RunMode;
    }
}
