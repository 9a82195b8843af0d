using System.IO;

namespace alleBex.Core.Revit.Properties
{
    /// <summary>
    /// The texts and icon of the PowerShell global functions dialog.
    /// </summary>
    internal sealed partial class Resources
    {
        internal static string PowerShellGlobalFunctionsTitle => GetString(nameof(PowerShellGlobalFunctionsTitle));

        internal static string VolveHelpPage => GetString(nameof(VolveHelpPage));

        internal static Stream AddInConsole => GetStream(nameof(AddInConsole));

        /// <summary>
        /// An image resource as a stream.
        /// </summary>
        private static Stream GetStream(string name)
        {
            return ResourceManager.GetStream(name, Culture);
        }
    }
}
