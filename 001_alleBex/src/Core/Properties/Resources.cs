namespace alleBex.Core.Properties
{
    /// <summary>
    /// The pictures the add-in's own controls share, read by name from the embedded resources. The
    /// resource file is not part of this build, so a picture that is not there reads as null.
    /// </summary>
    internal static class Resources
    {
        private static global::System.Resources.ResourceManager resourceManager;

        internal static global::System.Resources.ResourceManager ResourceManager =>
            resourceManager ?? (resourceManager = new global::System.Resources.ResourceManager("alleBex.Core.Properties.Resources", typeof(Resources).Assembly));

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        /// <summary>The grouping buttons' picture while no grouping is on.</summary>
        internal static System.Drawing.Bitmap GroupOff_16x16 => GetBitmap(nameof(GroupOff_16x16));

        private static System.Drawing.Bitmap GetBitmap(string name)
        {
            try
            {
                return (System.Drawing.Bitmap)ResourceManager.GetObject(name, Culture);
            }
            catch (global::System.Resources.MissingManifestResourceException)
            {
                return null;
            }
        }
    }
}
