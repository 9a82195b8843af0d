/*
 * Returns the DialogSuppression data kept inside a set of global user settings.
 */
using alleBex.Core.Revit;
using alleBex.Core.Revit.UI;

namespace alleBex
{
    internal static class Holder0210
    {
        internal static SuppressedDialogsRememberedData Call(GlobalUserSettingsDataBase settings) => settings.DialogSuppression;
    }
}
