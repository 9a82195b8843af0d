/*
 * Gives the runtime type handle of SpacingSettingsDialog; Type.GetTypeFromHandle turns it back
 * into a Type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using alleBex.Mechanical.Revit.RunAlignment.Forms;

namespace alleBex
{
    internal static class DialogTypeHandleGetter
    {
        internal static RuntimeTypeHandle Get() => typeof(SpacingSettingsDialog).TypeHandle;
    }
}
