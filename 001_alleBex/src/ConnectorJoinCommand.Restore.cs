using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal sealed partial class ConnectorJoinCommand
    {
        private sealed partial class ConnectionContext
        {
            /// <summary>
            /// Joins the element again to the chain it was attached to before it was split: each
            /// name is the key of a connector that was connected beyond the element's end (read by
            /// ConnectorNames before the links were changed). A named connector that is still in
            /// the document and free is joined to the element's free connector that sits on it.
            /// </summary>
            internal void RestoreConnections(Element element, string[] names)
            {
                if (element == null || names == null)
                {
                    return;
                }

                foreach (string name in names)
                {
                    Connector partner = RevitExtensions2.FindConnectorByKey(Document, name);
                    if (partner == null || partner.IsConnected)
                    {
                        continue;
                    }

                    Connector own = RevitExtensions2.GetConnectors(element)
                        .Where(connector => !connector.IsConnected)
                        .FirstOrDefault(connector => connector.Origin.IsAlmostEqualTo(partner.Origin));
                    if (own != null)
                    {
                        own.ConnectTo(partner);
                    }
                }
            }
        }
    }
}
