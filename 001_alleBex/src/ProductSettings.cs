using alleBex.Core.Revit.Framework;

namespace alleBex
{
    /// <summary>
    /// The product the licence is checked for, and what the entitlement's custom data sets on it.
    /// </summary>
    internal static class ProductSettings
    {
        /// <summary>
        /// The product's code, under which its entitlement is cached: the running product's name.
        /// </summary>
        internal static string ProductCode => ApplicationBase.CurrentProductName ?? "";

        /// <summary>
        /// The licence level the entitlement grants.
        /// </summary>
        internal static string LicenseLevel { get; set; } = "";

        /// <summary>
        /// The update channel the entitlement assigns.
        /// </summary>
        internal static string UpdateChannel { get; set; } = "";
    }
}
