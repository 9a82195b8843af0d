/*
 * Shows or hides the cancel button of a configuration form action by setting its
 * CancelButtonVisible flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.UI;

namespace alleBex
{
    internal static class ActionFlagSetter
    {
        internal static void Invoke(ConfigurationFormAction action, bool visible) => action.CancelButtonVisible = visible;
    }
}
