using System.Globalization;
using System.Resources;

namespace alleBex
{
    internal abstract partial class PromptCommand
    {
        /// <summary>
        /// The add-in's resource texts; a text that is not there (the resource file is not part of
        /// this build) reads as null.
        /// </summary>
        private static ResourceManager ResourceManager { get; } = new MissingTolerantResourceManager();

        private sealed class MissingTolerantResourceManager : ResourceManager
        {
            internal MissingTolerantResourceManager()
                : base("alleBex.Properties.Resources", typeof(PromptCommand).Assembly)
            {
            }

            public override string GetString(string name, CultureInfo culture)
            {
                try
                {
                    return base.GetString(name, culture);
                }
                catch (MissingManifestResourceException)
                {
                    return null;
                }
            }
        }
    }
}
