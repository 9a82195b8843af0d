// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
using System;

namespace Autodesk.Revit.DB
{
    /// <summary>
    /// A connector of an MEP element. Its place and facing come from its coordinate system (Origin, and
    /// BasisZ pointing out of the owner); ConnectTo and DisconnectFrom link and unlink two connectors both ways.
    /// </summary>
    public class Connector
    {
        private readonly ConnectorSet refs = new ConnectorSet();
        private Transform coordinateSystem = Transform.Identity;

        public Connector(ConnectorManager connectorManager, int id)
        {
            ConnectorManager = connectorManager;
            Id = id;
        }

        public int Id { get; }

        public ConnectorManager ConnectorManager { get; internal set; }

        public Element Owner => ConnectorManager?.Owner;

        /// <summary>False once the owner is gone from its document.</summary>
        public bool IsValidObject => Owner == null || Owner.IsValidObject;

        public Transform CoordinateSystem
        {
            get => new Transform(coordinateSystem);
            set => coordinateSystem = new Transform(value ?? throw new ArgumentNullException(nameof(value)));
        }

        public XYZ Origin
        {
            get => coordinateSystem.Origin;
            set => coordinateSystem.Origin = value ?? throw new ArgumentNullException(nameof(value));
        }

        /// <summary>The way the connector faces, out of its owner: the Z axis of its coordinate system.</summary>
        public XYZ Direction => coordinateSystem.BasisZ;

        public Domain Domain { get; set; }

        public ConnectorType ConnectorType { get; set; } = ConnectorType.End;

        /// <summary>The duct system type of a duct connector.</summary>
        public Mechanical.DuctSystemType DuctSystemType { get; set; }

        /// <summary>The pipe system type of a pipe connector.</summary>
        public Plumbing.PipeSystemType PipeSystemType { get; set; }

        public ConnectorProfileType Shape { get; set; }

        public double Radius { get; set; }

        public double Width { get; set; }

        public double Height { get; set; }

        public string Description { get; set; } = string.Empty;

        /// <summary>What the family says of this connector (primary, secondary); null for connectors not from a family.</summary>
        public MEPConnectorInfo MEPConnectorInfo { get; set; }

        /// <summary>The fabrication data of a fabrication part's connector; null for other connectors.</summary>
        public FabricationConnectorInfo FabricationConnectorInfo { get; set; }

        public MEPConnectorInfo GetMEPConnectorInfo() => MEPConnectorInfo;

        public FabricationConnectorInfo GetFabricationConnectorInfo() => FabricationConnectorInfo;

        public bool IsConnected => refs.Size > 0;

        /// <summary>The connectors this one is joined to.</summary>
        public ConnectorSet AllRefs
        {
            get
            {
                var copy = new ConnectorSet();
                foreach (Connector connector in refs)
                {
                    copy.Insert(connector);
                }

                return copy;
            }
        }

        public bool IsConnectedTo(Connector connector) => connector != null && refs.Contains(connector);

        /// <summary>Joins this connector and the other, each to each.</summary>
        public void ConnectTo(Connector connector)
        {
            if (connector == null)
            {
                throw new ArgumentNullException(nameof(connector));
            }

            if (ReferenceEquals(connector, this))
            {
                throw new Exceptions.InvalidOperationException("A connector cannot be connected to itself.");
            }

            refs.Insert(connector);
            connector.refs.Insert(this);
        }

        /// <summary>Parts this connector from the other, each from each.</summary>
        public void DisconnectFrom(Connector connector)
        {
            if (connector == null)
            {
                throw new ArgumentNullException(nameof(connector));
            }

            if (!refs.Contains(connector))
            {
                throw new Exceptions.InvalidOperationException("The connectors are not connected.");
            }

            refs.Erase(connector);
            connector.refs.Erase(this);
        }
    }
}
