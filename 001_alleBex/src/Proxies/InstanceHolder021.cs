namespace alleBex
{
    internal static class InstanceHolder021
    {
        /// <summary>
        /// Prompt text; resource lookup follows the current UI culture.
        /// </summary>
        internal static string Get() => Properties.Resources.PickSleevePointPrompt;
    }
}
