using System;
using System.Linq;
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    /// <summary>
    /// Looks into the active document for the batchable configurations (the items a
    /// configuration exchange file carries) of a configuration type.
    /// </summary>
    internal sealed class BatchableConfigurationManager
    {
        public static BatchableConfigurationManager Instance { get; } = new BatchableConfigurationManager();

        private BatchableConfigurationManager()
        {
        }

        /// <summary>
        /// Whether the configuration of the given type stored in the active document holds any
        /// batchable configuration item. A type that is no configuration, or whose configuration
        /// holds no batchable items, has none.
        /// </summary>
        public bool IsAnySuitableFoundInFile(Type configurationType)
        {
            if (configurationType == null
                || configurationType.IsAbstract
                || !typeof(ConfigurationDataBase).IsAssignableFrom(configurationType)
                || !typeof(IBatchableConfigurationProvider).IsAssignableFrom(configurationType)
                || DocumentProvider.Document == null)
            {
                return false;
            }
            ConfigurationDataBase template = (ConfigurationDataBase)Activator.CreateInstance(configurationType, true);
            IBatchableConfigurationProvider provider = DocumentProvider.Document.LoadConfiguration(template) as IBatchableConfigurationProvider;
            return provider?.GetBatchableConfigurationItems()?.Any() == true;
        }
    }
}
