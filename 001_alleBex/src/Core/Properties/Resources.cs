namespace alleBex.Core.Properties
{
    /// <summary>
    /// The pictures the add-in's own controls share, read by name from the embedded resources
    /// (Resources.resx).
    /// </summary>
    internal static class Resources
    {
        private static global::System.Resources.ResourceManager resourceManager;

        internal static global::System.Resources.ResourceManager ResourceManager =>
            resourceManager ?? (resourceManager = new global::System.Resources.ResourceManager("alleBex.Core.Properties.Resources", typeof(Resources).Assembly));

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        /// <summary>The grouping buttons' picture while no grouping is on.</summary>
        internal static System.Drawing.Bitmap GroupOff_16x16 => GetBitmap(nameof(GroupOff_16x16));

        /// <summary>The ownership label while the current user owns the configuration.</summary>
        internal static string OwnedByCurrentUser => GetString(nameof(OwnedByCurrentUser));

        /// <summary>The ownership label's format while another user owns it ({0}: that user).</summary>
        internal static string OwnedByUserFormat => GetString(nameof(OwnedByUserFormat));

        /// <summary>The owner named in the label when the owner is not known.</summary>
        internal static string UnknownUser => GetString(nameof(UnknownUser));

        private static string GetString(string name)
        {
            return ResourceManager.GetString(name, Culture) ?? string.Empty;
        }

        private static System.Drawing.Bitmap GetBitmap(string name)
        {
            return (System.Drawing.Bitmap)ResourceManager.GetObject(name, Culture);
        }
    }
}
