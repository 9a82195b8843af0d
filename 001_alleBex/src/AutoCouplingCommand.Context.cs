using Autodesk.Revit.DB;

namespace alleBex
{
    internal sealed partial class AutoCouplingCommand
    {
        /// <summary>
        /// What the command keeps for one run: its first and last segments, all its segments, the
        /// distinct elements around them, the insulated subset of those, and the run line, all
        /// oriented along the trace.
        /// </summary>
        internal sealed class OpaqueTypeA
        {
            public OpaqueTypeA(InsulatedSegment startSegment, InsulatedSegment endSegment, InsulatedSegment[] segments, Element[] runElements, Element[] insulatedElements, Line line)
            {
                StartSegment = startSegment;
                EndSegment = endSegment;
                Segments = segments;
                RunElements = runElements;
                InsulatedElements = insulatedElements;
                Line = line;
            }

            public InsulatedSegment StartSegment { get; }

            public InsulatedSegment EndSegment { get; }

            public InsulatedSegment[] Segments { get; }

            public Element[] RunElements { get; }

            public Element[] InsulatedElements { get; }

            public Line Line { get; }
        }

        /// <summary>
        /// The keys of the connectors found beyond a run's two ends before it was detached, so
        /// they can be found again once the run has been rebuilt. A missing connector gives a null
        /// key.
        /// </summary>
        internal sealed class OpaqueDocument
        {
            public OpaqueDocument(Connector startPartner, Connector endPartner)
            {
                StartKey = startPartner == null ? null : RevitExtensions2.GetConnectorKey(startPartner);
                EndKey = endPartner == null ? null : RevitExtensions2.GetConnectorKey(endPartner);
            }

            public string StartKey { get; }

            public string EndKey { get; }
        }
    }
}
