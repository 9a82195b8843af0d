// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
using System.Linq;

namespace Autodesk.Revit.DB
{
    /// <summary>The connectors of one element.</summary>
    public class ConnectorManager
    {
        private readonly ConnectorSet connectors = new ConnectorSet();

        public ConnectorManager(Element owner)
        {
            Owner = owner;
        }

        public Element Owner { get; }

        public ConnectorSet Connectors => Copy(connectors.Cast<Connector>());

        /// <summary>The connectors joined to nothing outside their owner.</summary>
        public ConnectorSet UnusedConnectors => Copy(connectors.Cast<Connector>().Where(c => !c.IsConnected));

        public Connector Lookup(int index) => connectors.Cast<Connector>().FirstOrDefault(c => c.Id == index);

        /// <summary>Gives the owner a new connector at the given place and facing (the way the stand-in's hosts and element-making calls add them).</summary>
        public Connector AddConnector(XYZ origin, XYZ direction)
        {
            int id = connectors.Size == 0 ? 0 : connectors.Cast<Connector>().Max(c => c.Id) + 1;
            var connector = new Connector(this, id);
            XYZ z = direction.Normalize();
            XYZ x = System.Math.Abs(z.Z) < 0.999 ? XYZ.BasisZ.CrossProduct(z).Normalize() : XYZ.BasisX;
            connector.CoordinateSystem = new Transform(Transform.Identity) { Origin = origin, BasisX = x, BasisY = z.CrossProduct(x), BasisZ = z };
            connectors.Insert(connector);
            return connector;
        }

        /// <summary>A manager for the owner with a copy of each connector (same id, place, facing, shape and size), joined to nothing.</summary>
        internal ConnectorManager CopyFor(Element owner)
        {
            var copy = new ConnectorManager(owner);
            foreach (Connector connector in connectors)
            {
                copy.connectors.Insert(new Connector(copy, connector.Id)
                {
                    CoordinateSystem = connector.CoordinateSystem,
                    Domain = connector.Domain,
                    ConnectorType = connector.ConnectorType,
                    DuctSystemType = connector.DuctSystemType,
                    PipeSystemType = connector.PipeSystemType,
                    Shape = connector.Shape,
                    Radius = connector.Radius,
                    Width = connector.Width,
                    Height = connector.Height,
                    Description = connector.Description,
                    MEPConnectorInfo = connector.MEPConnectorInfo,
                    FabricationConnectorInfo = connector.FabricationConnectorInfo,
                });
            }

            return copy;
        }

        /// <summary>Moves and turns every connector by the transform.</summary>
        internal void Apply(Transform transform)
        {
            foreach (Connector connector in connectors)
            {
                connector.CoordinateSystem = transform.Multiply(connector.CoordinateSystem);
            }
        }

        private static ConnectorSet Copy(System.Collections.Generic.IEnumerable<Connector> source)
        {
            var set = new ConnectorSet();
            foreach (Connector connector in source)
            {
                set.Insert(connector);
            }

            return set;
        }
    }
}
