using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// The connectors of one element as a route sees them: all of them, the end connectors that
    /// carry the run through the element, and the secondary (branch) connectors left over.
    /// </summary>
    internal sealed class ConnectorGroups
    {
        public ConnectorGroups(Connector[] connectors, Connector[] endConnectors, Connector[] secondaryConnectors)
        {
            Connectors = connectors;
            EndConnectors = endConnectors;
            SecondaryConnectors = secondaryConnectors;
        }

        public Connector[] Connectors { get; }

        public Connector[] EndConnectors { get; }

        public Connector[] SecondaryConnectors { get; }
    }
}
