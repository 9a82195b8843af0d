namespace alleBex.Core.Revit.RunAlignmentExtensions
{
    /// <summary>
    /// The default values of the run alignment preferences, looked up by property name in the
    /// preferences' resources.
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
            return ResourceManager.GetString(name, global::System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
