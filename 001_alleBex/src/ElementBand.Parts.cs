using Autodesk.Revit.DB;

namespace alleBex
{
    internal sealed partial class ElementBand
    {
        /// <summary>
        /// The band's element.
        /// </summary>
        internal Element GetElement() => Part;

        /// <summary>
        /// The band's element when it is a run (a duct or pipe, drawn or fabricated); null
        /// otherwise.
        /// </summary>
        internal Element GetDuct() => Part is MEPCurve || Part is FabricationPart ? Part : null;

        /// <summary>
        /// The connector the band starts at.
        /// </summary>
        internal Connector GetConnector() => StartConnector;
    }
}
