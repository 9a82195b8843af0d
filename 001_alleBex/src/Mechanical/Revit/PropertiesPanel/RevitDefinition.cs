namespace alleBex.Mechanical.Revit.PropertiesPanel
{
    /// <summary>
    /// The shared parameters the add-in manages come from a shared-parameter file bundled in the
    /// add-in as an embedded resource of this name.
    /// </summary>
    internal static class RevitDefinition
    {
        internal static string SharedParameterResource => global::alleBex.Properties.Resources.GetString(nameof(SharedParameterResource));
    }
}
