/*
 * Extension methods that answer Revit connector and geometry questions about fabrication parts,
 * plus nested value types that group traversal, line-search and connector-pair state for
 * FabricationRouter. The queries build on one another: IsRoutableTo falls back to IsRoutable,
 * which uses IsSupportedPart and HasConnectedFabricationPart, and AreConnectedWithin relies on
 * IsConnectorPaired for both of its elements. Many branches return a stored integer from
 * ResourceData compared with zero, so the outcome of each branch is held in resource data rather
 * than written in the code. The nested structs and enum only hold fields and carry no behavior of
 * their own.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.DB.Plumbing;
using Autodesk.Revit.DB.Structure;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.UI.Selection;
using DevExpress.XtraPrinting;
using XYZ = Autodesk.Revit.DB.XYZ;
using DevExpress.Utils.Win;
using Autodesk.Revit.UI;
using System.Windows.Forms;
using System.Data;
using Autodesk.Revit.DB.Electrical;
using RibbonPanel = Autodesk.Revit.UI.RibbonPanel;
using Application = Autodesk.Revit.ApplicationServices.Application;
using View = Autodesk.Revit.DB.View;

namespace alleBex
{
    internal sealed partial class FabricationRouter
    {
        /// <summary>
        /// Unknown is the first member, so a default or uninitialised ConnectorSide reads as
        /// Unknown.
        /// </summary>
        private enum ConnectorSide
        {
            Unknown,
            Upstream,
            Downstream
        }

        /// <summary>
        /// A struct, so assigning it copies every field; changes made to a copy do not reach the
        /// original. In a default instance IsVisited, IsUpstream, IsDownstream and IsRoot are false
        /// and every reference is null.
        /// </summary>
        private struct PartTraversalState
        {
            public bool IsVisited;

            public FabricationRouter.RouteResult Relation;

            public FabricationRouter Owner;

            public Autodesk.Revit.DB.FabricationPart SourcePart;

            public bool IsUpstream;

            public bool IsDownstream;

            public bool IsRoot;

            public FabricationRouter.ConnectorCandidate Side;

            public Autodesk.Revit.DB.FabricationPart TargetPart;
        }

        /// <summary>
        /// In a default instance IsValid is false and Segment is null, so a context that was never
        /// filled in reads as invalid.
        /// </summary>
        private struct LineSearchContext
        {
            public FabricationRouter.ConnectorCandidate Direction;

            public FabricationRouter Owner;

            public Autodesk.Revit.DB.FabricationPart SourcePart;

            public Autodesk.Revit.DB.FabricationPart TargetPart;

            public double StartOffset;

            public double EndOffset;

            public Autodesk.Revit.DB.Line Segment;

            public bool IsValid;
        }

        private struct PartIndex
        {
            public int Index;
        }

        /// <summary>
        /// Its parameter list matches IsRoutableTo. That method can be bound to this delegate
        /// because a FabricationPart is also an Element.
        /// </summary>
        private delegate bool ElementFilter2(Autodesk.Revit.DB.Element part, Autodesk.Revit.DB.FabricationPart previousPart, Autodesk.Revit.DB.View view, bool umbrellaRun);

        /// <summary>
        /// Holds the two connectors of a part together with the line between them; as with the
        /// other structs, copies are independent.
        /// </summary>
        private struct ConnectorPair
        {
            public Autodesk.Revit.DB.Connector FirstConnector;

            public FabricationRouter Owner;

            public bool IsReversed;

            public Autodesk.Revit.DB.FabricationPart Part;

            public Autodesk.Revit.DB.Connector SecondConnector;

            public bool IsRoot;

            public Autodesk.Revit.DB.Line Path;
        }
    }

    /// <summary>
    /// Stateless static helpers, most of them extension methods on Revit elements, connectors,
    /// lines and points.
    /// </summary>
    internal static class FabricationQueries
    {
        /// <summary>
        /// True when the point lies in the box the two corners span, on every axis, the faces
        /// included (within the XYZ tolerance).
        /// </summary>
        public static bool IsBetween(XYZ firstCorner, XYZ secondCorner, XYZ point)
        {
            // Widens each interval slightly so that points lying on a face are not rejected
            // because of floating-point rounding.
            const double tolerance = 1e-9;
            for (int index = 0; index < 3; index++)
            {
                // Min and Max make the corner order irrelevant. With corners (1,2,3) and (0,0,0),
                // the point (1,1,1) passes all three axes because x=1 lies on a face, whereas
                // (1.1,1,1) fails on x.
                double low = Math.Min(firstCorner[index], secondCorner[index]);
                double high = Math.Max(firstCorner[index], secondCorner[index]);
                if (point[index] < low - tolerance || point[index] > high + tolerance)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// True when the point lies between the axis and the anchor: in the box spanned by the
        /// anchor and the axis point nearest it.
        /// </summary>
        public static bool IsBetween(Line axis, XYZ anchor, XYZ point) => IsBetween(axis.Project(anchor).XYZPoint, anchor, point);

        /// <summary>
        /// Returns null when the element has no visible geometry in the view. Otherwise it finds
        /// the face at location and asks the geometry for a connection on that face toward target,
        /// using mode. Whether the geometry lookup takes a flag depends on a stored resource value.
        /// </summary>
        public static ConnectorMatch GetConnectionAtLocation(this Autodesk.Revit.DB.Element element, Autodesk.Revit.DB.View view, Autodesk.Revit.DB.XYZ location, Autodesk.Revit.DB.XYZ target, ElementGeometry.SearchMode mode)
        {
            ElementGeometry geometry = RevitExtensions2.GetVisibleGeometry(element, view, ResourceData.ReadInt32(55768) != 0);
            if (geometry == null)
            {
                return null;
            }
            Autodesk.Revit.DB.Face worldSpaceFace = geometry.FindFace(location, PointRegistry.NoPoint);
            return geometry.GetConnectionOnFace(worldSpaceFace, target, mode);
        }

        /// <summary>
        /// Same geometry lookup as GetConnectionAtLocation, but it matches on the point alone and
        /// does not go through a face. It returns null when there is no visible geometry.
        /// </summary>
        public static ConnectorMatch GetConnectionNear(this Autodesk.Revit.DB.Element element, Autodesk.Revit.DB.View view, Autodesk.Revit.DB.XYZ point)
        {
            ElementGeometry geometry = RevitExtensions2.GetVisibleGeometry(element, view, ResourceData.ReadInt32(55772) != 0);
            if (geometry == null)
            {
                return null;
            }
            return geometry.FindMatch(point);
        }

        /// <summary>
        /// Parts outside the InstanceHolder0592 pattern set are judged by IsRoutable alone. For the
        /// other parts, the connector-count check runs before any connector lookup. When there is
        /// no connector to previousPart, or no connector pair in the view, a fixed stored result is
        /// returned.
        /// </summary>
        public static bool IsRoutableTo(this Autodesk.Revit.DB.Element part, Autodesk.Revit.DB.Element previousPart, Autodesk.Revit.DB.View view, bool umbrellaRun)
        {
            if (!FabricationPatterns.ContainsPatternId(InstanceHolder0592.Get(), part))
            {
                return IsRoutable(part, umbrellaRun);
            }
            if (Enumerable.Count<Autodesk.Revit.DB.Connector>(RevitExtensions2.GetConnectors(part, new ConnectorType[0])) == ResourceData.ReadInt32(55776))
            {
                return ResourceData.ReadInt32(55780) != 0;
            }
            Connector connectorToPrevious = RevitExtensions2.FindConnectorTo(part, previousPart);
            Connector firstConnector;
            Connector secondConnector;
            if (connectorToPrevious != null && RevitExtensions2.TryGetConnectorPair(part, out firstConnector, out secondConnector, view))
            {
                // Compares the StaticHolder1144 values of the connectors, not the connector
                // references. When the connector to the previous part matches the first connector
                // of the pair, a fixed result applies; otherwise the result depends on whether it
                // matches the second connector.
                if (StaticHolder1144.Invoke(connectorToPrevious) != StaticHolder1144.Invoke(firstConnector))
                {
                    return (StaticHolder1144.Invoke(connectorToPrevious) == StaticHolder1144.Invoke(secondConnector) ? 1 : 0) == ResourceData.ReadInt32(55784);
                }
                return ResourceData.ReadInt32(55788) != 0;
            }
            return ResourceData.ReadInt32(55792) != 0;
        }

        /// <summary>
        /// Supported parts return a fixed result straight away. Only umbrella runs look at
        /// HasConnectedFabricationPart, and every other part gets another fixed result.
        /// </summary>
        public static bool IsRoutable(this Autodesk.Revit.DB.Element part, bool umbrellaRun)
        {
            if (IsSupportedPart(part))
            {
                return ResourceData.ReadInt32(55796) != 0;
            }
            if (umbrellaRun)
            {
                return (HasConnectedFabricationPart(part) ? 1 : 0) == ResourceData.ReadInt32(55800);
            }
            return ResourceData.ReadInt32(55804) != 0;
        }

        /// <summary>
        /// The nested negations work as an OR. If the part is fabricated or an accessory, or it
        /// matches the SingletonHolder1276 or InstanceHolder02311 pattern set, the stored value is
        /// returned. Otherwise the result is the HolderUpland pattern check.
        /// </summary>
        public static bool IsSupportedPart(this Autodesk.Revit.DB.Element part)
        {
            if (!RevitExtensions2.IsFabricatedOrAccessory(part))
            {
                if (!FabricationPatterns.ContainsPatternId(SingletonHolder1276.Get(), part))
                {
                    if (!FabricationPatterns.ContainsPatternId(InstanceHolder02311.Get(), part))
                    {
                        return FabricationPatterns.ContainsPatternId(HolderUpland.Get(), part);
                    }
                }
            }
            return ResourceData.ReadInt32(55808) != 0;
        }

        /// <summary>
        /// Reads a parameter whose default comes from a converted stored value and compares it with
        /// a stored threshold. At or above the threshold the result is fixed. Below it, a
        /// FabricationPart is checked against the InstanceHolder1329 pattern set, and any other
        /// element gets a fixed result.
        /// </summary>
        public static bool HasConnectedFabricationPart(this Autodesk.Revit.DB.Element element)
        {
            if (RevitExtensions2.GetParameterValueOrDefault(element, RevitExtensions2.ConvertUnitsBackward(ResourceData.ReadDouble(55812))) < ResourceData.ReadDouble(55820))
            {
                FabricationPart fabricationPart = FabricationPartCaster2.TryCast(element);
                if (fabricationPart != null)
                {
                    return FabricationPatterns.ContainsPatternId(InstanceHolder1329.Get(), SingletonHolder0225.Invoke(fabricationPart));
                }
                return ResourceData.ReadInt32(55828) != 0;
            }
            return ResourceData.ReadInt32(55832) != 0;
        }

        /// <summary>
        /// Builds the start-to-end vector with InstanceHolder1104 and tests it for parallelism,
        /// within a stored tolerance, against a direction taken from the line. The Line and XYZ
        /// overloads read different tolerance values.
        /// </summary>
        public static bool IsAlignedWith(this Autodesk.Revit.DB.Line line, Autodesk.Revit.DB.XYZ start, Autodesk.Revit.DB.XYZ end)
        {
            return RevitExtensions2.IsParallelWithin(InstanceHolder05510.Invoke(line), InstanceHolder1104.Get(end, start), ResourceData.ReadDouble(55836));
        }

        public static bool IsAlignedWith(this Autodesk.Revit.DB.XYZ direction, Autodesk.Revit.DB.XYZ start, Autodesk.Revit.DB.XYZ end)
        {
            return RevitExtensions2.IsParallelWithin(direction, InstanceHolder1104.Get(end, start), ResourceData.ReadDouble(55844));
        }

        /// <summary>
        /// True when the part matches either of two pattern sets; the Holder42 set is checked
        /// first.
        /// </summary>
        public static bool IsFittingOrSegment(this Autodesk.Revit.DB.Element part)
        {
            if (!FabricationPatterns.ContainsPatternId(Holder42.Get(), part))
            {
                return FabricationPatterns.ContainsPatternId(SingletonHolder33.Get(), part);
            }
            return ResourceData.ReadInt32(55852) != 0;
        }

        /// <summary>
        /// Maps each branch connector to the connector it is joined to, then orders the results by
        /// GetConnectorKey. Because OrderBy is stable, connectors with the same key keep their
        /// original order. Returns null when there are no branch connectors, and the result is the
        /// joined connector, not the part's own.
        /// </summary>
        public static Connector GetPrimaryConnector(this Autodesk.Revit.DB.Element part, Autodesk.Revit.DB.View view)
        {
            IEnumerable<Connector> connectors = RevitExtensions2.GetBranchConnectors(part, view);
            // The delegate is created on first use and kept in a static field for reuse. If two
            // threads race, each may create one, which changes nothing in the result.
            IEnumerable<Connector> source = Enumerable.Select<Autodesk.Revit.DB.Connector, Autodesk.Revit.DB.Connector>(connectors, FabricationQueries.CachedDelegates.CachedReturnConnector ?? (FabricationQueries.CachedDelegates.CachedReturnConnector = new Func<Autodesk.Revit.DB.Connector, Autodesk.Revit.DB.Connector>(FabricationQueries.CachedDelegates.Instance.ReturnConnector)));
            return Enumerable.FirstOrDefault<Autodesk.Revit.DB.Connector>(Enumerable.OrderBy<Autodesk.Revit.DB.Connector, int>(source, FabricationQueries.CachedDelegates.CachedConnectorKey ?? (FabricationQueries.CachedDelegates.CachedConnectorKey = new Func<Autodesk.Revit.DB.Connector, int>(FabricationQueries.CachedDelegates.Instance.GetConnectorKey))));
        }

        public static FabricationPart[] ToUnconnectedParts(this IEnumerable<Autodesk.Revit.DB.FabricationPart> parts)
        {
            // Collects the ids of all input parts, so the membership test below can tell whether a
            // connected element is itself one of the inputs.
            FabricationQueries.ElementIdFilter filter = new FabricationQueries.ElementIdFilter();
            filter.ElementIdSet = EnumerableExtensions.ToSet<Autodesk.Revit.DB.ElementId>(RevitExtensions2.ToElementIds(parts));
            List<Autodesk.Revit.DB.FabricationPart> result = InstanceHolder0275.Get();
            // The using block disposes the enumerator even when a Revit call throws partway
            // through the loop.
            using (IEnumerator<Autodesk.Revit.DB.FabricationPart> enumerator = PartEnumerableHelper.Invoke(parts))
            {
                while (ViewFilter.Invoke(enumerator))
                {
                    Autodesk.Revit.DB.FabricationPart part = SelfHolder1255.Invoke(enumerator);
                    Element[] connectedElements = Enumerable.ToArray<Autodesk.Revit.DB.Element>(RevitExtensions2.GetConnectedElements(part, ConnectorPredicateHolder.ConnectorPredicate));
                    // A part is kept when any of three tests holds: the comparison between its
                    // connector count and its connected-element count matches a stored value, any
                    // connected element is in the input set, or its connector count equals a
                    // stored count. Evaluation stops at the first test that holds.
                    if ((Enumerable.Count<Autodesk.Revit.DB.Connector>(RevitExtensions2.GetConnectors(part, new ConnectorType[0])) == (int)ElementArrayLengthReader2.GetLength(connectedElements) ? 1 : 0) == ResourceData.ReadInt32(55856) || Enumerable.Any<Autodesk.Revit.DB.Element>(connectedElements, filter.ElementPredicate ?? (filter.ElementPredicate = new Func<Autodesk.Revit.DB.Element, bool>(filter.ContainsElementId))) || Enumerable.Count<Autodesk.Revit.DB.Connector>(RevitExtensions2.GetConnectors(part, new ConnectorType[0])) == ResourceData.ReadInt32(55860))
                    {
                        SentinelHolder054.Invoke(result, part);
                    }
                }
            }
            return SelfInstanceHolder962.Invoke(result);
        }

        /// <summary>
        /// Each element must have a connector leading to the other, and both connectors must pass
        /// IsConnectorPaired. A missing connector on either side gives a fixed stored result.
        /// </summary>
        public static bool AreConnectedWithin(this Element firstElement, Element secondElement, View view)
        {
            Connector firstConnector = RevitExtensions2.FindConnectorTo(firstElement, secondElement);
            Connector secondConnector = RevitExtensions2.FindConnectorTo(secondElement, firstElement);
            if (firstConnector != null && secondConnector != null && IsConnectorPaired(firstConnector, view))
            {
                return IsConnectorPaired(secondConnector, view);
            }
            return ResourceData.ReadInt32(55864) != 0;
        }

        public static bool IsConnectorPaired(this Connector connector, View view)
        {
            Connector firstConnector;
            Connector secondConnector;
            // The pair is looked up on the element returned by InstanceHolder07012 for this
            // connector, in the given view.
            bool hasPair = RevitExtensions2.TryGetConnectorPair(InstanceHolder07012.Invoke(connector), out firstConnector, out secondConnector, view);
            int[] array = IntArrayFactory.CreateArray(ResourceData.ReadInt32(55868));
            int[] array2 = array;
            int num = ResourceData.ReadInt32(55872);
            int value;
            // A missing connector in the pair is replaced by a stored placeholder value. The array
            // size and slot positions also come from stored values, so the Contains test at the
            // end checks the connector's StaticHolder1144 value against both slots.
            if (firstConnector == null)
            {
                value = ResourceData.ReadInt32(55876);
            }
            else
            {
                value = StaticHolder1144.Get(firstConnector);
            }
            array2[num] = value;
            array[ResourceData.ReadInt32(55880)] = ((secondConnector != null) ? StaticHolder1144.Get(secondConnector) : ResourceData.ReadInt32(55884));
            return Enumerable.Contains<int>(array, StaticHolder1144.Invoke(connector));
        }

        /// <summary>
        /// Holds the reusable delegates and the single instance whose methods they point to;
        /// GetPrimaryConnector is their user.
        /// </summary>
        internal sealed class CachedDelegates
        {
            public static Func<Connector, Connector> CachedReturnConnector;

            public static Func<Connector, int> CachedConnectorKey;

            public static readonly FabricationQueries.CachedDelegates Instance = InstanceHolder10917.Get();

            internal Connector ReturnConnector(Connector connector)
            {
                return RevitExtensions2.FindConnectedConnector(connector);
            }

            /// <summary>
            /// Gives null and non-null connectors two different stored keys, so the ordering in
            /// GetPrimaryConnector places one group entirely before the other.
            /// </summary>
            internal int GetConnectorKey(Connector connector)
            {
                if (connector != null)
                {
                    return ResourceData.ReadInt32(109448);
                }
                return ResourceData.ReadInt32(109452);
            }
        }

        /// <summary>
        /// Captures the id set so the membership predicate can be built once per call and reused
        /// for every part.
        /// </summary>
        private sealed class ElementIdFilter
        {
            public HashSet<Autodesk.Revit.DB.ElementId> ElementIdSet;

            public Func<Autodesk.Revit.DB.Element, bool> ElementPredicate;

            internal bool ContainsElementId(Element element)
            {
                // Tests whether the element's id is in the set and compares the outcome with a
                // stored value.
                return (HostSetContains.Invoke(this.ElementIdSet, SingletonHolder1314.Invoke(element)) ? 1 : 0) == ResourceData.ReadInt32(109456);
            }
        }
    }
}
