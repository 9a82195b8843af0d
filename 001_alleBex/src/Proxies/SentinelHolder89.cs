/*
 * Looks up the specification group for a specification id with
 * FabricationConfiguration.GetSpecificationGroup and returns it as a string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SentinelHolder89
    {
        internal static string Invoke(FabricationConfiguration configuration, int specificationId) => configuration.GetSpecificationGroup(specificationId);
    }
}
