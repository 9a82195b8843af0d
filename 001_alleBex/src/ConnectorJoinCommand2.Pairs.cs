using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal sealed partial class ConnectorJoinCommand2
    {
        /// <summary>
        /// A pairing takes part only when it has both its open connector and its partner.
        /// </summary>
        private static bool IsPairSet(KeyValuePair<Connector, Connector> pair) => pair.Key != null && pair.Value != null;
    }
}
