using System.Linq;
using alleBex.Core.Revit.Settings;

namespace alleBex.Core.Revit.Utilities
{
    public partial class HashUtilityConfigurationData
    {
        /// <summary>
        /// Only hash rules belong to this configuration.
        /// </summary>
        public bool IsForBatchableConfigurationType(IBatchableConfiguration item) => item is HashGeneratorRule;

        /// <summary>
        /// Keeps the rules the form holds.
        /// </summary>
        internal void SaveData(HashGeneratorRule[] rules)
        {
            Rules = rules ?? new HashGeneratorRule[0];
        }

        /// <summary>
        /// The rules, as the type asked for (an array or a sequence of rules).
        /// </summary>
        internal T GetData<T>() where T : class
        {
            return (Rules ?? new HashGeneratorRule[0]).ToArray() as T;
        }

        /// <summary>
        /// Reads one batch item from the text the configuration exchange wrote for it.
        /// </summary>
        internal T DeserializeJson<T>(string data)
        {
            return LibraryDataFactory.Create<T>(data, true, false);
        }
    }
}
