/*
 * Keeps three connectors for one joint, plus a vector derived from them when the joint is
 * constructed. Join, UpdateRelativePosition and Reconnect act on values read back through helper
 * calls that receive this joint.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal sealed class ConnectorJoint
    {
        private readonly Connector mobileConnector;

        private Connector disconnectFrom;

        private readonly Connector reconnectTo;

        private readonly XYZ relativePosition;

        public ConnectorJoint(Connector mobile, Connector disconnect, Connector reconnect)
        {
            mobileConnector = mobile;
            // The relative position is computed last, after the other fields are assigned, because
            // the helpers that derive it receive this joint.
            ServiceHolder34.Invoke(this, disconnect);
            reconnectTo = reconnect;
            relativePosition = InstanceHolder1104.Invoke(StaticHolder1134.Call(Slot0202.Call(Rudder.Invoke(this))), StaticHolder1134.Call(Slot0202.Call(InstanceHolder086.Invoke(this))));
        }

        internal Connector MobileConnector => mobileConnector;

        /// <summary>
        /// Unlike the other connectors, this one stays writable after construction.
        /// </summary>
        internal Connector DisconnectFrom { get => disconnectFrom; set => disconnectFrom = value; }

        internal Connector ReconnectTo => reconnectTo;

        internal XYZ RelativePosition => relativePosition;

        internal void Join()
        {
            Holder1236.Call(Rudder.Invoke(this), InstanceHolder02010.Invoke(this));
        }

        internal void UpdateRelativePosition()
        {
            // Repeats the constructor's derivation to get the current value, while the stored
            // relativePosition keeps the value from construction.
            XYZ arg = InstanceHolder1104.Invoke(StaticHolder1134.Call(Slot0202.Call(Rudder.Invoke(this))), StaticHolder1134.Call(Slot0202.Call(InstanceHolder086.Invoke(this))));
            MoveHolder.Execute(InstanceHolder07012.Call(Rudder.Invoke(this)), VectorHolder.Call(InstanceHolder1104.Invoke(arg, SelfInstanceHolder502.Invoke(this))));
        }

        internal void Reconnect()
        {
            // Fabrication parts take a separate path and return early, and other elements fall
            // through to the call below.
            if (FabricationPartCaster2.TryCast(InstanceHolder07012.Call(Rudder.Invoke(this))) != null)
            {
                bool movedUp = InstanceHolder685.Invoke(SingletonHolder0246.Call(InstanceHolder07012.Call(Rudder.Invoke(this))), Rudder.Invoke(this), InstanceHolder086.Invoke(this));
                return;
            }
            InstanceHolder0742.Call(Rudder.Invoke(this), InstanceHolder086.Invoke(this));
        }
    }
}
