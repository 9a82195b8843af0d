using System.IO;

namespace alleBex.Properties
{
    /// <summary>
    /// The images of the PowerShell commands.
    /// </summary>
    internal sealed partial class Resources
    {
        internal static Stream mphPowerSHellIcon => GetStream(nameof(mphPowerSHellIcon));

        internal static string PowerShellSourceParameterEmpty => GetString(nameof(PowerShellSourceParameterEmpty));

        internal static string PowerShellNotSupportedParameterDataType => GetString(nameof(PowerShellNotSupportedParameterDataType));

        /// <summary>
        /// An image resource as a stream.
        /// </summary>
        private static Stream GetStream(string name)
        {
            return ResourceManager.GetStream(name, Culture);
        }
    }
}
