/*
 * Holds the hash generator rules as a persisted configuration. It is stored in Revit under a fixed
 * schema GUID and field name, and its default data is read as text from an embedded assembly
 * resource. The rules are also exposed as batchable configuration items, so they can be listed,
 * replaced as a set, or deserialized one at a time from JSON.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.Settings;

namespace alleBex.Core.Revit.Utilities
{
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public partial class HashUtilityConfigurationData : ConfigurationDataBase, IBatchableConfigurationProvider
    {
        /// <summary>
        /// Starts as an empty array rather than null, so enumerating the rules works before any are
        /// set.
        /// </summary>
        public HashGeneratorRule[] Rules { get; set; } = Array.Empty<HashGeneratorRule>();

        internal override Guid RevitStorageSchemaGuid => new Guid(@"8CF85BA4-60E6-4FE9-8163-7F48C60FB798");

        internal override string RevitFieldName => @"HashUtilityConfiguration";

        internal override string DefaultConfigurationData => ReflectionExtensions.ReadText(ReflectionExtensions.OpenEmbeddedResource(typeof(HashUtilityConfigurationData).Assembly, StringResource.ReadString(115418)));

        internal override ICommandInfo GetCommandInfo()
        {
            return SelfInstanceHolder85.GetInstance();
        }

        #region Batchable Configuration

        public IEnumerable<IBatchableConfiguration> GetBatchableConfigurationItems() => this.Rules;

        /// <summary>
        /// Items that are not HashGeneratorRule are dropped without error, and the new array
        /// replaces all existing rules, so an empty sequence clears them.
        /// </summary>
        public void SetBatchableConfigurationItems(IEnumerable<IBatchableConfiguration> batchableConfigurationItems) => this.Rules = batchableConfigurationItems.OfType<HashGeneratorRule>().ToArray();

        public IBatchableConfiguration DeserializeBatchableConfigurationItem(string data) => this.DeserializeJson<HashGeneratorRule>(data);

        #endregion
    }
}
