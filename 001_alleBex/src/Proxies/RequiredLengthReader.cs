/*
 * Reads the MinimumLength value from an auto-coupling configuration and returns it unchanged as a
 * double, with no checking or conversion.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.AutoCoupling;

namespace alleBex
{
    internal static class RequiredLengthReader
    {
        internal static double Call(AutoCouplingConfigurationData configuration) => configuration.MinimumLength;
    }
}
