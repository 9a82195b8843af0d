using System.Globalization;
using System.Resources;

namespace alleBex.Core.Revit.Properties
{
    /// <summary>
    /// The resource texts of the Core.Revit areas, read by name from the embedded resources
    /// (Resources.resx). Partial, so that each area can declare the texts it reads in a piece of its own.
    /// </summary>
    internal sealed partial class Resources
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager => resourceManager ?? (resourceManager = new ResourceManager("alleBex.Core.Revit.Properties.Resources", typeof(Resources).Assembly));

        internal static CultureInfo Culture { get; set; }

        private static string GetString(string name)
        {
            return ResourceManager.GetString(name, Culture) ?? string.Empty;
        }

        // Data profiles (Integration).

        internal static string UnresolvedFieldsMessage => GetString(nameof(UnresolvedFieldsMessage));
    }
}
