using alleBex.Core.Revit.Points;

namespace alleBex
{
    /// <summary>
    /// The built-in configuration texts that configurations start from when the model and the
    /// settings folder hold none.
    /// </summary>
    internal static class ConfigurationBackupRestore
    {
        /// <summary>
        /// The default shared (per-model) point generation properties, as configuration XML.
        /// </summary>
        internal static string SharedPropertiesConfigFile => LibraryDataFactory.Serialize<object>(new PointGenerationData());
    }
}
