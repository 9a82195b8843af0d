namespace alleBex.Core.Revit.Resources
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// The messages of the data profile integration: missing values and the selection scope prompt, read from the add-in's resources (Messages.resx).
    /// </summary>
    internal static class Messages
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager =>
            resourceManager ?? (resourceManager = new ResourceManager("alleBex.Core.Revit.Resources.Messages", typeof(Messages).Assembly));

        internal static CultureInfo Culture { get; set; }

        internal static string GetString(string name)
        {
            return ResourceManager.GetString(name, Culture);
        }

        internal static string MSG08_Value_Not_Provided => GetString(nameof(MSG08_Value_Not_Provided));

        internal static string SelectionScopeDialogTitle => GetString(nameof(SelectionScopeDialogTitle));
    }
}
