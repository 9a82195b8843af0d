/*
 * Returns the IncludeInsulation flag of the alignment and spacing preferences, read at the call;
 * UseInsulationSetter writes the same flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.RunAlignment;

namespace alleBex
{
    internal static class UseInsulationGetter
    {
        internal static bool Invoke(AlignmentAndSpacingPreferences preferences) => preferences.IncludeInsulation;
    }
}
