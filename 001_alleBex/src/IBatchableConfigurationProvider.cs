/*
 * Defines the internal contract for reading and replacing batchable configuration items,
 * rebuilding one item from string data, and checking whether an item matches this provider's type.
 */
using System.Collections.Generic;
using alleBex.Core.Revit.Settings;

#pragma warning disable CS1591

namespace alleBex
{
    internal interface IBatchableConfigurationProvider
    {
        IEnumerable<IBatchableConfiguration> GetBatchableConfigurationItems();

        void SetBatchableConfigurationItems(IEnumerable<IBatchableConfiguration> batchableConfigurationItems);

        bool IsForBatchableConfigurationType(IBatchableConfiguration item);

        IBatchableConfiguration DeserializeBatchableConfigurationItem(string data);
    }
}
