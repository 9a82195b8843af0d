/*
 * Pairs a duct segment with its far and near connectors. The constructor builds, once, a line
 * between points derived from this info, and Direction is later read from that line.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal sealed class ElementInfo
    {
        private readonly DuctSegment element;

        private readonly Connector far;

        private readonly Connector near;

        private readonly Line directionLine;

        internal ElementInfo(DuctSegment segment, Connector farConnector, Connector nearConnector)
        {
            element = segment;
            far = farConnector;
            near = nearConnector;
            // The line is built after all three fields are set, since its points come from helpers
            // that receive this object.
            directionLine = SingletonHolder1296.CreateLine(SelfHolder422.Call(ConnectorHolder.Invoke(this)), SelfHolder422.Call(InstanceHolder133.Invoke(this)));
            InstanceHolder0314.Call(Holder0795.Invoke(this));
        }

        internal DuctSegment Element => element;

        internal ElementId ElementKey => SingletonHolder1314.Call(IdHolder.Call(InstanceHolder634.Invoke(this)));

        public Connector Far => far;

        public Connector Near => near;

        public Line DirectionLine => directionLine;

        public XYZ Direction => InstanceHolder05510.Call(Holder0795.Invoke(this));
    }
}
