using alleBex.Core.Revit.Framework;

namespace alleBex.Core.Revit.ParameterSync
{
    /// <summary>
    /// The built-in default of a rule configuration: the configuration as created, with no rules,
    /// as XML.
    /// </summary>
    internal sealed class DefaultConfigurationText
    {
        private readonly ConfigurationDataBase configuration;

        internal DefaultConfigurationText(ConfigurationDataBase configuration)
        {
            this.configuration = configuration;
        }

        internal string Content => LibraryDataFactory.Serialize<object>(configuration);
    }
}
