namespace alleBex.Core.Revit.RunAlignmentExtensions
{
    /// <summary>
    /// The default values of the run alignment preferences, looked up by property name in the
    /// preferences' resources. The .resx they live in is not part of this build, so every lookup
    /// finds nothing.
    /// </summary>
    internal static class Preferences
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("alleBex.Core.Revit.RunAlignmentExtensions.Preferences", typeof(Preferences).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// The stored default of the named preference, as text.
        /// </summary>
        internal static string _(string name)
        {
            try
            {
                return ResourceManager.GetString(name, global::System.Globalization.CultureInfo.InvariantCulture);
            }
            catch (global::System.Resources.MissingManifestResourceException)
            {
                return null;
            }
        }
    }
}
