using alleBex.Core.Revit.Sleeves;
using alleBex.Core.Revit.Sleeves.Forms;

namespace alleBex
{
    internal static class InstanceHolder0225
    {
        /// <summary>
        /// Configuration held by the dialog, read after it closes.
        /// </summary>
        internal static SleevesConfigurationData Invoke(ManualSleevesDialog dialog) => dialog.Configuration;
    }
}
