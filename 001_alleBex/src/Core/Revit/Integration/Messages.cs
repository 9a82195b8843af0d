/*
 * Exposes validation message texts as properties, each looked up by its own name in the Messages
 * resources through one shared, lazily created manager.
 */
namespace alleBex.Core.Revit.Integration
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// The validation messages of data profile definitions. They are read from the add-in's resources (Messages.resx beside this class).
    /// </summary>
    internal static class Messages
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager =>
            resourceManager ?? (resourceManager = new ResourceManager("alleBex.Core.Revit.Integration.Messages", typeof(Messages).Assembly));

        /// <summary>
        /// When null, lookups use the current UI culture.
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        internal static string GetString(string name)
        {
            // Gives null when the resource has no entry of that name.
            return ResourceManager.GetString(name, Culture);
        }

        /// <summary>
        /// The resource key is the property's name, so renaming a property changes which text it
        /// reads.
        /// </summary>
        internal static string ValueRequired => GetString(nameof(ValueRequired));

        internal static string DuplicateValue => GetString(nameof(DuplicateValue));

        internal static string InvalidFields => GetString(nameof(InvalidFields));

        internal static string OneOfValuesRequired => GetString(nameof(OneOfValuesRequired));
    }
}
