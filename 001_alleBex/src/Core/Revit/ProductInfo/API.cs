using System;

namespace alleBex.Core.Revit.ProductInfo
{
    /// <summary>
    /// Provides information about the product and its license.
    /// </summary>
    public static class API
    {
        /// <summary>
        /// Gets the product name.
        /// </summary>
        public static string ProductName => DocumentProvider.ComponentName;

        /// <summary>
        /// Gets the product version.
        /// </summary>
        public static string ProductVersion
            => Global.AssemblyInformation.Version[majorMinorOnly: false];

        /// <summary>
        /// Gets whether or not the product is licensed.
        /// </summary>
        public static bool IsLicensed
            => LicenseClient.ValidateLicense(false, null, null, null, false);

        /// <exception cref="global::System.InvalidOperationException"/>
        internal static void EnsureLicensed()
        {
            // Each call validates the licence anew through IsLicensed; nothing is cached here.
            if (!IsLicensed)
            {
                // The message names the component so the user knows which product needs a licence.
                throw new global::System.InvalidOperationException(
                    string.Format(Strings.Exception_feature_not_accessible_without_license_WithComponentName,
                                  DocumentProvider.ComponentName));
            }
        }

        /// <summary>
        /// Gets whether or not the product is online.
        /// </summary>
        public static bool IsOnline => Internet.IsAvailable();
    }
}
