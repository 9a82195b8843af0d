using alleBex.Core.Revit;

namespace alleBex
{
    internal sealed partial class LogWriter
    {
        /// <summary>
        /// Writes the given settings to the user's settings file in place of those stored there.
        /// </summary>
        internal static void Invoke(GlobalUserSettingsDataBase settings) => GlobalUserSettingsDataBase.SaveData(settings);
    }
}
