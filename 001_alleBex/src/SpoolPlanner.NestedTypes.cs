/*
 * Supplies the helper types that SpoolPlanner's traversal builds on. PartRegistry snapshots the
 * fabrication parts visible in a view and keeps a growing set of ids marked as handled, and
 * IsPartIncluded answers from both sets. BoxSize holds three dimensions reassigned by their sorted
 * order, so two boxes compare by rank rather than by argument order. ElementEntry caches an
 * element's visible vertices on first request. ConnectorEntry carries a connector plus two flags
 * that TryFollowConnector reads and rewrites while the frontier of connectors is walked.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal sealed partial class SpoolPlanner
    {
        #region · Go around ·

        /// <summary>
        /// Keeps track of the fabrication parts in the view and of the parts already handled.
        /// </summary>
        private sealed class PartRegistry
        {
            /// <summary>
            /// Ids of the FabricationParts collected from the view at construction; the set is not
            /// changed afterwards.
            /// </summary>
            private readonly HashSet<ElementId> _partSet;
            /// <summary>
            /// Ids marked as handled during a run. The set only grows and is never cleared, so each
            /// BuildSpool creates a new registry.
            /// </summary>
            private readonly HashSet<ElementId> _partToExclude;

            public PartRegistry(Document document, ElementId viewId, bool usableOnly)
            {
                // A collector built with a view id returns the elements visible in that view. When
                // usableOnly is set, each part's IsUsableElement outcome, as 0 or 1, is compared
                // with a stored value; otherwise one stored value decides for every part.
                var parts = new FilteredElementCollector(document, viewId)
                    .OfClass(typeof(FabricationPart))
                    .Cast<FabricationPart>()
                    .Where(part => usableOnly
                        ? (RevitExtensions2.IsUsableElement(part) ? 1 : 0) == ResourceData.ReadInt32(123508)
                        : ResourceData.ReadInt32(123512) != 0);
                _partSet = EnumerableExtensions.ToHashSet(parts.Select(part => part.Id));
                _partToExclude = new HashSet<ElementId>();
            }

            private HashSet<ElementId> PartSet => _partSet;

            private HashSet<ElementId> PartToExclude => _partToExclude;

            /// <summary>
            /// Invalid ids and ids outside the snapshot get a fixed stored result. For known ids,
            /// the result depends on whether the id has been excluded.
            /// </summary>
            public bool IsPartIncluded(ElementId id)
            {
                if (RevitExtensions2.IsValid(id) && PartSet.Contains(id))
                {
                    return (PartToExclude.Contains(id) ? 1 : 0) == ResourceData.ReadInt32(109116);
                }

                return ResourceData.ReadInt32(109120) != 0;
            }

            public bool IsPartIncluded(Element element)
            {
                // A null element becomes a null id, which is passed unchanged to the id overload.
                var id = element == null ? null : element.Id;
                return IsPartIncluded(id);
            }

            internal void ExcludePart(ElementId id)
            {
                // HashSet.Add ignores ids that are already present, so excluding a part twice is
                // harmless.
                PartToExclude.Add(id);
            }

            internal void ExcludePart(List<Element> elements)
            {
                // Every list item has to be non-null, because element.Id is read on each one.
                elements.ForEach(element => ExcludePart(element.Id));
            }
        }

        /// <summary>
        /// Pairs a UV with a start point. To and Distance stay null and 0 until SetSegment is
        /// called.
        /// </summary>
        private sealed class EdgeSegment
        {
            private readonly UV _uv;
            private readonly XYZ _from;
            internal EdgeSegment(UV uv, XYZ from)
            {
                _uv = uv;
                _from = from;
            }

            internal UV UV => _uv;
            internal XYZ From => _from;
            internal XYZ To { get; private set; }
            internal double Distance { get; private set; }

            public void SetSegment(XYZ to, double distance)
            {
                To = to;
                Distance = distance;
            }
        }
        #endregion

        #region · Check within limit ·

        private sealed class BoxSize
        {
            private readonly double _length;
            private readonly double _width;
            private readonly double _height;
            public BoxSize(double length, double width, double height)
            {
                // The three values go into an array at stored positions, are sorted ascending, and
                // are read back at stored positions. Two boxes built the same way therefore
                // compare rank by rank: sizes (2, 10, 3) and (10, 3, 2) both become the ranks 2,
                // 3, 10.
                var values = new double[ResourceData.ReadInt32(109128)];
                values[ResourceData.ReadInt32(109132)] = length;
                values[ResourceData.ReadInt32(109136)] = width;
                values[ResourceData.ReadInt32(109140)] = height;
                var sorted = values.OrderBy(value => value).ToArray();
                _length = sorted[ResourceData.ReadInt32(109144)];
                _width = sorted[ResourceData.ReadInt32(109148)];
                _height = sorted[ResourceData.ReadInt32(109152)];
            }

            public double Length => _length;
            public double Width => _width;
            public double Height => _height;
        }
        #endregion

        #region · Check assertions ·

        /// <summary>
        /// Wraps an element of the spool being evaluated together with its cached points.
        /// </summary>
        private sealed class ElementEntry
        {
            private readonly Element _element;
            /// <summary>
            /// Stays null until the first GetPoints call fills it.
            /// </summary>
            private IEnumerable<XYZ> _points;
            public ElementEntry(Element element)
            {
                _element = element;
                Points = null;
            }

            public Element Element => _element;
            private IEnumerable<XYZ> Points { get => _points; set => _points = value; }

            public IEnumerable<XYZ> GetPoints(View view)
            {
                // The cache is not keyed by view. Later calls return the vertices computed for
                // whichever view was passed first.
                if (Points == null)
                {
                    ElementGeometry geometry = RevitExtensions2.GetVisibleGeometry(Element, view, ResourceData.ReadInt32(109124) != 0);
                    Points = geometry.GetVertices();
                }

                return Points;
            }
        }

        /// <summary>
        /// Represents a connector found during traversal, along with flags describing the connection type and termination.
        /// </summary>
        private sealed class ConnectorEntry
        {
            /// <summary>
            /// Mutable because TryFollowConnector replaces it when a full-length straight is met,
            /// so that the entry then points past that straight.
            /// </summary>
            private Connector _connector; // Owner connector
            private readonly bool _tapConnector; // TapConnector
            /// <summary>
            /// Once TryFollowConnector sets this flag, it returns false for the entry straight
            /// away. The entry then stays in the frontier for CollectSpools to restart from.
            /// </summary>
            private bool _startingConnectorOnly; // StartingPointOnly
            public ConnectorEntry(Connector connector, bool tapConnector)
            {
                Connector = connector;
                _tapConnector = tapConnector;
            }

            /// <summary>Connector.</summary>
            public Connector Connector { get => _connector; set => _connector = value; }

            /// <summary>
            /// Returns whether this is a tap connector.
            /// </summary>
            public bool TapConnector => _tapConnector;

            /// <summary>
            /// Gets or sets whether the connector is only a starting point.
            /// </summary>
            public bool StartingConnectorOnly { get => _startingConnectorOnly; set => _startingConnectorOnly = value; }
        }

        #endregion
    }
}
