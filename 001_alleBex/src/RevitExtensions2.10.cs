/*
 * Extension helpers for Revit elements: category checks, lookups of a related element id, type,
 * level and size, and walks through MEP connectors and hosted family instances. The connector
 * chain runs from GetConnectorManager through GetConnectors to GetConnectedElements, so a change
 * to how managers are found reaches every caller of the later two. GroupConnectedElements first
 * gathers elements into connected clusters and then splits each cluster with PathFinder and
 * ConnectedElementSet. GetConnectorLine reads the shared ViewHolder.CurrentView, so its result
 * depends on whichever view is current.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// Extensions for Revit Elements, accessible as element.Method(...)
    /// </summary>
    internal static partial class RevitExtensions2
    {
        /// <summary>
        /// True for the four duct and pipe curve categories, model and fabrication alike; fittings,
        /// accessories and every other category give false.
        /// </summary>
        public static bool IsDuctOrPipeCategory(this BuiltInCategory cat) =>
            cat == BuiltInCategory.OST_DuctCurves ||
            cat == BuiltInCategory.OST_PipeCurves ||
            cat == BuiltInCategory.OST_FabricationDuctwork ||
            cat == BuiltInCategory.OST_FabricationPipework;

        public static ElementId GetSystemTypeId(this Element el)
        {
            var fabPart = el as FabricationPart;
            if (fabPart != null)
            {
                // Hangers and linings take the first dependent element that passes a filter built
                // from the fabrication pipework and hanger categories, and skip the collector
                // search below.
                if (fabPart.IsHanger() || fabPart.IsLining())
                {
                    return el.GetDependentElements(CreateMultiCategoryFilter(new[] { BuiltInCategory.OST_FabricationPipework, BuiltInCategory.OST_FabricationHangers }))
                    .FirstOrDefault();
                }
            }

            // Insulation gives null, which callers must tell apart from InvalidElementId.
            if (el.IsInsulation())
            {
                return null;
            }

            try
            {
                // Takes the first element in the document that passes the phase filter and has the
                // element's own category; only if none is found does it search again within the
                // element's owner view.
                return
                    new FilteredElementCollector(el.Document)
                    .WherePasses(el.CreatePhaseFilter())
                    .WherePasses(el.Category.Id.CreateCategoryFilter())
                    .FirstOrDefault()?.Id ??
                    new FilteredElementCollector(el.Document, el.OwnerViewId)
                    .WherePasses(el.CreatePhaseFilter())
                    .WherePasses(el.Category.Id.CreateCategoryFilter())
                    .FirstOrDefault()?.Id;
            }
            catch (Autodesk.Revit.Exceptions.ArgumentException)
            {
                // A Revit ArgumentException raised while building or running either collector
                // becomes InvalidElementId rather than escaping.
                return ElementId.InvalidElementId;
            }
        }

        /// Finds anything that is hosted by a given element via fluent programming and recursion.
        public static IEnumerable<Element> EnumerateElements(this IEnumerable<Element> sourceElements)
        {
            // Depth first: each hosted child is yielded before its own children, and the source
            // elements themselves are never yielded. Every level collects from the whole document
            // again, so deep hosting trees cost one full scan per element visited.
            foreach (var e in sourceElements)
                foreach (var child in e.Document.Collect().OfType<FamilyInstance>().Where(d => e.Id == d.Host?.Id))
                {
                    yield return child;
                    foreach (var find in new Element[] { child }.EnumerateElements())
                        yield return find;
                }
        }

        /// <summary>
        /// Fabrication parts give Diameter; other elements give the pipe diameter, else the conduit
        /// diameter, in Revit internal units, or -1 when neither parameter exists.
        /// </summary>
        public static double GetSizeValue(this Element e)
        {
            var frag = e as FabricationPart;
            if (frag != null)
            {
                return frag.Diameter;
            }
            else
            {
                var p = e.get_Parameter(BuiltInParameter.RBS_PIPE_DIAMETER_PARAM) ??
                        e.get_Parameter(BuiltInParameter.RBS_CONDUIT_DIAMETER_PARAM);
                return p is null ? -1 : p.AsDouble();
            }
        }

        public static Line GetConnectorLine(this Element element)
        {
            // Null when TryGetConnectorPair finds no pair in the current view; otherwise a bound
            // line between the two connector origins.
            if (element.TryGetConnectorPair(out var d1, out var d2, ViewHolder.CurrentView))
            {
                return Line.CreateBound(d1.Origin, d2.Origin);
            }

            return null;
        }

        /// <summary>
        /// Covers MEP curves, MEP family instances (null when MEPModel is null) and fabrication
        /// parts; any other element gives null.
        /// </summary>
        public static ConnectorManager GetConnectorManager(this Element element)
        {
            var mepCurve = element as MEPCurve;
            if (mepCurve is null)
            {
                if (element is FamilyInstance fi)
                    return fi.MEPModel?.ConnectorManager;
                else if (element is FabricationPart fp)
                    return fp.ConnectorManager;
                return null;
            }
            else
            {
                return mepCurve.ConnectorManager;
            }
        }

        /// Returns connectors of an element ordered by id, filtering by connector type if any types are given.
        public static IEnumerable<Connector> GetConnectors(this Element element, params ConnectorType[] connectorTypes) =>
            (element == null ? null : element.GetConnectorManager()?.Connectors.Cast<Connector>()
                .Where(c => connectorTypes.Length == 0 || connectorTypes.Contains(c.ConnectorType))
                .OrderBy(c => c.Id)) ?? Enumerable.Empty<Connector>();

        /// Elements joined to the connectors of an element that pass the given check
        public static Element[] GetConnectedElements(this Element el, Func<Connector, bool> use = null)
        {
            // With no predicate given, only connectors that are connected are followed, and
            // connectors that lead to no element are dropped.
            use = use ?? (c => c.IsConnected);
            return el.GetConnectors().Where(use).Select(c => c.GetConnectedElement()).Where(o => o != null).ToArray();
        }

        /// <summary>
        /// Splits elements into groups of elements that are connected to each other.
        /// </summary>
        public static Element[][] GroupConnectedElements(this IEnumerable<Element> hosts)
        {
            // Phase one moves elements from listHosts into clusters. In each pass, every cluster
            // takes the remaining elements whose ids appear among the host ids of its members'
            // connected elements. When a pass moves nothing, the first remaining element starts a
            // new cluster. Example: A joined to B, and C alone, gives [A], then [A, B], then [C].
            // An empty input throws, because First is called on an empty list.
            var listHosts = hosts.ToList();
            var chosts = new List<List<Element>>();
            bool bfound;

            do
            {
                bfound = false;

                foreach (var group in chosts)
                {
                    var ids = EnumerableExtensions.ToHashSet(group.SelectMany(u => u.GetHostIdsOfConnectedElements()));
                    foreach (var item in listHosts.Where(e => ids.Contains(e.Id)).ToArray())
                    {
                        group.Add(item);
                        listHosts.Remove(item);
                        bfound = true;
                    }
                }
                if (!bfound)
                {
                    var bjg = listHosts.First();
                    chosts.Add(new List<Element>(new Element[] { bjg }));
                    listHosts.Remove(bjg);
                }
            }
            while (listHosts.Any());

            var result = new List<Element[]>();
            foreach (var item in chosts)
            {
                // Phase two splits each cluster: the first set ordered by IdValue becomes one
                // group, and its members are removed from the cluster. The loop ends only once
                // every element has been removed this way.
                while (item.Any())
                {
                    var ids = EnumerableExtensions.ToHashSet(item.ToElementIds());
                    var path = PathFinder.Create(item.First(), true, e => ids.Contains(e.Id));
                    var connecteds = SequenceIterators.FirstItem(
                        SequenceIterators.OrderByKey(item.Select(e => new ConnectedElementSet(path, e)), s => s.IdValue))
                        .Elements.ToArray();
                    result.Add(connecteds);
                    SequenceIterators.ForEach(connecteds.Select(c => item.FirstOrDefault(r => r.Id == c.Id)), r => item.Remove(r));
                }
            }

            return result.ToArray();
        }

        /// <summary>
        /// An element that is itself a type comes back unchanged. Any other element is looked up
        /// through its type id, and the result is null when that id does not resolve to an
        /// ElementType.
        /// </summary>
        public static ElementType GetElementType(this Element element)
        {
            var result = element as ElementType;
            if(result == null)
                result = element.Document.GetElement(element.GetTypeId()) as ElementType;
            return result;
        }

        /// <summary>
        /// Get containing level for a given element.
        /// </summary>
        public static Level GetLevel(this Element element)
        {
            if (!element.IsValid())
                return null;
            
            // MEP curves report their reference level. Other elements use LevelId, and fall back
            // to the fabrication part view parameter when LevelId is invalid.
            if (element is MEPCurve mepc)
                return mepc.ReferenceLevel;

            var levelId = element.LevelId;
            if(!levelId.IsValid())
            {
                var viewparam = element.get_Parameter(BuiltInParameter.FABRICATION_PART_VIEW_PARAM);
                levelId = viewparam?.AsElementId() ?? ElementId.InvalidElementId;
                if (!levelId.IsValid())
                    return null;
            }
            // The cast gives null when the id names an element that is not a Level.
            return element.Document.GetElement(levelId) as Level;
        }

    }
}
