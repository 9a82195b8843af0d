using System.Collections.Generic;

namespace alleBex
{
    // The members of FabricationExtensions that its first-commit code uses but does not define.
    internal static partial class FabricationExtensions
    {
        /// <summary>
        /// The property caches of the open documents, keyed by document key (the lookup that
        /// GetPropertiesData and LoadPropertiesData read and replace).
        /// </summary>
        internal static Dictionary<string, FabricationPropertiesCache> PropertiesCaches => PropertiesDataLookup;
    }
}
