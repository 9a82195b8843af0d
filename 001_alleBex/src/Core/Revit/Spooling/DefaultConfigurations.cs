namespace alleBex.Core.Revit.Spooling
{
    /// <summary>
    /// The built-in defaults of the spooling configurations: each configuration as created, as XML.
    /// </summary>
    internal sealed class DefaultConfigurations
    {
        public static DefaultConfigurations Instance { get; } = new DefaultConfigurations();

        public string SpoolGenerationData => LibraryDataFactory.Serialize<object>(new SpoolGenerationData());
    }
}
