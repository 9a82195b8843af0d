/*
 * Assigns configuration to the command's Config property, replacing whatever configuration it held
 * before.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.AutoCoupling;

namespace alleBex
{
    internal static class SharedHolder83
    {
        internal static void Invoke(AutoCouplingCommand command, AutoCouplingConfigurationData configuration) => command.Config = configuration;
    }
}
