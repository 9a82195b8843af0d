using Autodesk.Revit.DB;

namespace alleBex
{
    internal sealed partial class ConnectorSelectionCommand
    {
        internal sealed partial class ConnectorDelegates
        {
            /// <summary>
            /// Each connector of the picked elements is handled as a picked connector is (see
            /// ConnectorTask.Disconnect): it is detached from the part it is joined to.
            /// </summary>
            internal void HandleConnector(Connector connector)
            {
                RevitExtensions2.ConnectToPartner(connector);
            }
        }
    }
}
