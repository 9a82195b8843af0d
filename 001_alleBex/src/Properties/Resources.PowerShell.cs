using System.IO;
using System.Resources;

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
        /// An image resource as a stream; null when the resource is not there.
        /// </summary>
        private static Stream GetStream(string name)
        {
            try
            {
                return ResourceManager.GetStream(name, Culture);
            }
            catch (MissingManifestResourceException)
            {
                return null;
            }
        }
    }
}
