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
