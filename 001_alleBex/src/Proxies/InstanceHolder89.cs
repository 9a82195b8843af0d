/*
 * Returns the AutoCouplingConfigurationData that an auto-coupling command holds as Config, the
 * same object, not a copy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.AutoCoupling;

namespace alleBex
{
    internal static class InstanceHolder89
    {
        internal static AutoCouplingConfigurationData Invoke(AutoCouplingCommand command) => command.Config;
    }
}
