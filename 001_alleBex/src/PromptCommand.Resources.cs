using System.Resources;

namespace alleBex
{
    internal abstract partial class PromptCommand
    {
        /// <summary>
        /// The add-in's resource texts.
        /// </summary>
        private static ResourceManager ResourceManager { get; } = new ResourceManager("alleBex.Properties.Resources", typeof(PromptCommand).Assembly);
    }
}
