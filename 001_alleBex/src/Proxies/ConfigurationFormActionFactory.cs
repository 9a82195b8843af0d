/*
 * Creates a new ConfigurationFormAction with its parameterless constructor on each call, so no two
 * callers share an instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.UI;

namespace alleBex
{
    internal static class ConfigurationFormActionFactory
    {
        internal static ConfigurationFormAction InvokeDirect() => new ConfigurationFormAction();
    }
}
