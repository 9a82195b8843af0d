/*
 * Gives each validation text by its resource name, creating one resource manager on first use and
 * reading each text in the chosen culture.
 */
namespace alleBex
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// The texts of form validation, read from the add-in's resources (ValidationMessages.resx).
    /// </summary>
    internal static class ValidationMessages
    {
        private static ResourceManager resourceManager;

        /// <summary>
        /// Created lazily on first read and then reused, so the resources are located only once.
        /// </summary>
        internal static ResourceManager ResourceManager =>
            resourceManager ?? (resourceManager = new ResourceManager("alleBex.ValidationMessages", typeof(ValidationMessages).Assembly));

        /// <summary>
        /// When left null, ResourceManager reads in the current UI culture.
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        internal static string GetString(string name)
        {
            // A name with no entry gives an empty text instead of null.
            return ResourceManager.GetString(name, Culture) ?? string.Empty;
        }

        internal static string RequiredFieldFormat => GetString("RequiredFieldFormat");

        internal static string RequiredValue => GetString("RequiredValue");
    }
}
