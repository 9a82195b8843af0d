/*
 * Groups connected Revit elements into runs (ConnectedElementSet) and finds a path of elements
 * between two of them by searching from run to run through branch points. Runs maps each element
 * id to its run, Branches caches the runs reachable from a branch element, and the queue holds
 * branch elements still to be expanded. These are all filled by AddElement, and by GetOrCreateRun
 * or GetBranchesOf, which call ProcessRun. Elements must be added before FindPath is called,
 * because FindPath returns null for any element not in AllElements. A found path is cleaned by
 * RemoveAdjacentDuplicates and then by MergeRunAt.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;

namespace alleBex
{
    sealed class PathFinder
    {
        /// <summary>
        /// An empty list stored here marks an element as already handled with no branches, so
        /// GetBranchesOf returns it without reading connectors again.
        /// </summary>
        Dictionary<ElementId, List<ConnectedElementSet>> Branches => _branches;
        /// <summary>
        /// Several ids point at the same ConnectedElementSet instance, which is why AddElement
        /// takes Distinct over the values.
        /// </summary>
        Dictionary<ElementId, ConnectedElementSet> Runs => _runs;

        HashSet<ElementId> AllElements => _allElements;
        /// <summary>
        /// ProcessRun fills this only when AllowsBranching is true, and AddElement drains it.
        /// </summary>
        Queue<ElementId> UntraversedBranchRoots => _untraversedBranchRoots;

        public Dictionary<string, Element[]> PathResults => _pathResults;
        
        /// <summary>
        /// A new array is built from the set on every read.
        /// </summary>
        public ElementId[] ElementIds => AllElements.ToArray();
        
        public ElementId[] BranchRootIds => Branches.Keys.ToArray();
        
        Document Document => _document;

        Func<Element, bool> Filter => _filter;

        bool AllowsBranching => _allowsBranching;

        readonly Dictionary<ElementId, List<ConnectedElementSet>> _branches;
        readonly Dictionary<ElementId, ConnectedElementSet> _runs;

        readonly HashSet<ElementId> _allElements;
        readonly Queue<ElementId> _untraversedBranchRoots;
        readonly Dictionary<string, Element[]> _pathResults;

        readonly Document _document;
        readonly Func<Element, bool> _filter;
        readonly bool _allowsBranching;

        /// <summary>
        /// Nothing is traversed here; a finder is filled through AddElement or Create. A null
        /// filter becomes an accept-all predicate, so Filter can always be invoked.
        /// </summary>
        public PathFinder(Document document,
            bool allowsBranching = true,
            Func<Element, bool> filter = null)
        {
            _document = document;
            _allowsBranching = allowsBranching;

            _branches = new Dictionary<ElementId, List<ConnectedElementSet>>();
            _runs = new Dictionary<ElementId, ConnectedElementSet>();

            _allElements = new HashSet<ElementId>();
            _untraversedBranchRoots = new Queue<ElementId>();
            _pathResults = new Dictionary<string, Element[]>();

            _filter = filter ?? (x => true);
        }

        /// <summary>
        /// Unlike the constructor, branching defaults to false here. The finder is seeded with the
        /// run of the given element.
        /// </summary>
        public static PathFinder Create(Element element,
            bool allowsBranching = false,
            Func<Element, bool> filter = null)
        {
            filter = filter ?? delegate (Element x)
            {
                return true;
            };

            var o = new PathFinder(element.Document, allowsBranching, filter);

            o.AddElement(element);

            return o;
        }

        /// <summary>
        /// With no finder, the connected elements come straight from ConnectedElementSet using
        /// ElementPredicateHolder2.Predicate; otherwise the result is the element array of the run
        /// holding the element, built on demand.
        /// </summary>
        public static Element[] GetPathElements(PathFinder pathFinder,
            Element element)
        {
            if (pathFinder == null)
            {
                return ConnectedElementSet.GetConnectedElements(element,
                    ElementPredicateHolder2.Predicate);
            }

            return SingletonHolder0468.Invoke(pathFinder.GetOrCreateRun(element.Id));
        }

        /// <summary>
        /// A cache hit returns the stored list. On a miss, the list is built and cached only when
        /// the connector count exceeds a ResourceData value. Each connector is followed to its
        /// connected element, and elements failing IsValid are dropped. Each remaining element is
        /// mapped to its run through GetRunOf, which can process new runs and enqueue more roots.
        /// Otherwise, a fresh uncached empty list is returned.
        /// </summary>
        public List<ConnectedElementSet> GetBranchesOf(Element element)
        {
            List<ConnectedElementSet> b;

            if (Branches.TryGetValue(element.Id, out b))
            {
                return b;
            }

            var e = RevitExtensions2.GetConnectors(element).ToArray();

            if (e.Length > ResourceData.ReadInt32(65380))
            {
                return Branches[element.Id] = e.Select(x => RevitExtensions2.GetConnectedElement(x))
                    .Where(x => RevitExtensions2.IsValid(x))
                    .Select(GetRunOf)
                    .ToList();
            }

            return new List<ConnectedElementSet>();
        }

        /// <summary>
        /// On a miss, the set is built from the element with Filter, and ProcessRun registers its
        /// ids in Runs, so later calls for any of its elements hit the dictionary.
        /// </summary>
        public ConnectedElementSet GetOrCreateRun(ElementId elementId)
        {
            ConnectedElementSet b;

            if (!Runs.TryGetValue(elementId, out b))
            {
                return ProcessRun(ConnectedElementSet.BuildConnectedSet(Document.GetElement(elementId), Filter));
            }

            return b;
        }

        /// <summary>
        /// Registers the run in Runs, then decides, for each distinct owner of the connectors that
        /// SentinelHolder098.Invoke returns, whether it becomes a queued branch root or a recorded
        /// dead end.
        /// </summary>
        ConnectedElementSet ProcessRun(ConnectedElementSet node)
        {
            Element[] x = SingletonHolder0468.Invoke(node);

            // AllElements is handed to DistinctBy here, and it is the only place this class passes
            // that set on; Contains and ElementIds read it.
            SequenceIterators.ForEach(EnumerableExtensions.DistinctBy(x, y => y.Id, AllElements), element =>
            {
                Runs[element.Id] = node;
            });

            foreach (Element boundaryElement in SequenceIterators.DistinctBy(SentinelHolder098.Invoke(node).Select(c => c.Owner), y => y.Id))
            {
                // A boundary element is queued only if branching is on and the filter accepts it;
                // otherwise an empty branch list stops later expansion from it.
                if (AllowsBranching)
                {
                    if (Filter(boundaryElement))
                    {
                        UntraversedBranchRoots.Enqueue(boundaryElement.Id);
                        continue;
                    }
                }

                Branches[boundaryElement.Id] = new List<ConnectedElementSet>();
            }

            return node;
        }

        public void AddElement(Element element)
        {
            // An element already known belongs to a processed run, so nothing is rebuilt.
            if (ElementIds.Contains(element.Id))
            {
                // The run does not need to be processed
                return;
            }

            ProcessRun(ConnectedElementSet.BuildConnectedSet(element, Filter));

            // Each dequeued root goes through GetBranchesOf, whose GetRunOf calls may enqueue
            // further roots, so this loop keeps going until no new roots appear.
            while (AllowsBranching && UntraversedBranchRoots.Any())
            {
                GetBranchesOf(Document.GetElement(UntraversedBranchRoots.Dequeue()));
            }

            ConnectedElementSet[] runs = Runs.Values.Distinct().ToArray();

            // Post pass over the distinct runs. For a run whose element count equals a
            // ResourceData value, the first run accepted by the predicate below becomes the
            // target, and one of this run's element ids is pointed at it.
            for (int i = ResourceData.ReadInt32(65384); i < runs.Length; i += ResourceData.ReadInt32(65396))
            {
                ConnectedElementSet node = runs[i];

                if (SingletonHolder0468.Invoke(node).Length == ResourceData.ReadInt32(65388))
                {
                    ConnectedElementSet match = runs.FirstOrDefault(other =>
                    {
                        if (SingletonHolder0468.Invoke(other).Length > ResourceData.ReadInt32(111904))
                        {
                            return SingletonHolder0468.Invoke(other).Any(x =>
                            {
                                return RevitExtensions2.HaveSameId(x, SingletonHolder0468.Invoke(node)[ResourceData.ReadInt32(111912)]);
                            });
                        }

                        // For runs not above the size threshold, whether they match is decided by
                        // this ResourceData value alone.
                        return ResourceData.ReadInt32(111908) != 0;
                    });

                    if (match != null)
                    {
                        // After this, GetOrCreateRun for that element id returns the matched run
                        // instead of its own.
                        Runs[SingletonHolder0468.Invoke(node)[ResourceData.ReadInt32(65392)].Id] = match;
                    }
                }
            }
        }

        public Element[] FindPath(Element fromElement,
            Element toElement)
        {
            // If from and to element(s) are not in the traverser, return null
            if (!Contains(fromElement) || 
                !Contains(toElement))
            {
                return null;
            }

            // Identical ids need no search, so a new array holding fromElement is returned.
            if (RevitExtensions2.HaveSameId(fromElement, toElement))
            {
                Element[] @as = ElementArrayFactory.CreateArray(ResourceData.ReadInt32(65400));
                @as[ResourceData.ReadInt32(65404)] = fromElement;
                return @as;
            }

            Element[] found = FindPathFrom(
                new List<ConnectedElementSet>(),
                GetOrCreateRun(fromElement.Id),
                fromElement,
                toElement);

            // A failed search falls back to ElementListHolder.ElementList, and if that is null the
            // method returns null.
            List<Element> path = found == null ? ElementListHolder.ElementList : found.ToList();

            if (path == null)
            {
                return null;
            }

            RemoveAdjacentDuplicates(path);

            // The children are added like a stack, so backtrack through the list in revered order
            for (int x = path.Count; x >= ResourceData.ReadInt32(65412); x -= ResourceData.ReadInt32(65408))
            {
                MergeRunAt(path, ref x);
            }

            return path.ToArray();
        }

        /// <summary>
        /// Depth-first search over runs. The visited list is shared by all recursive calls, so
        /// cycles end, and a run already explored through one branch is not tried again through
        /// another.
        /// </summary>
        Element[] FindPathFrom(List<ConnectedElementSet> visited,
            ConnectedElementSet run,
            Element fromElement,
            Element toElement)
        {
            if (run == null ||
                visited.Contains(run))
            {
                // The run cannot be null or a previously visited run
                return null;
            }

            // Mark the run as visited
            visited.Add(run);

            // If both elements lie in this run, the segment between them is the answer.
            Element[] b = run.GetElementsBetween(fromElement, toElement);

            if (b != null)
            {
                return b;
            }

            Element[] e = SingletonHolder0468.Invoke(run);

            for (int o = ResourceData.ReadInt32(65416); o < e.Length; o += ResourceData.ReadInt32(65448))
            {
                Element x = e[o];

                // Each element of the run is tried as a junction: the search continues from it
                // into every branch run, with that element as the new start.
                foreach (ConnectedElementSet branch in GetBranchesOf(x))
                {
                    Element[] y = FindPathFrom(visited, branch, x, toElement);

                    if (y != null)
                    {
                        // On success, the segment of this run from fromElement to the junction is
                        // put in front of the branch result. If the junction appears in both
                        // segments, it ends up twice in a row, which RemoveAdjacentDuplicates
                        // drops later.
                        Element[] q = run.GetElementsBetween(fromElement, x);

                        if (q != null)
                        {
                            int index = ResourceData.ReadInt32(65420);
                            // The shared index runs on across both copy loops, so y follows q
                            // directly in the combined array.
                            Element[] combined = ElementArrayFactory.CreateArray(q.Length + y.Length);

                            for (int i = ResourceData.ReadInt32(65424); i < q.Length; i += ResourceData.ReadInt32(65432))
                            {
                                combined[index] = q[i];
                                index += ResourceData.ReadInt32(65428);
                            }

                            for (int i = ResourceData.ReadInt32(65436); i < y.Length; i += ResourceData.ReadInt32(65444))
                            {
                                combined[index] = y[i];
                                index += ResourceData.ReadInt32(65440);
                            }

                            return combined;
                        }
                    }
                }
            }

            return null;
        }

        public bool Contains(Element element) => AllElements.Contains(element.Id);

        public bool Contains(ElementId elementId) => AllElements.Contains(elementId);

        /// <summary>
        /// A linear scan that compares by id rather than by reference.
        /// </summary>
        public static bool Contains(IEnumerable<Element> elements, Element target)
        {
            return elements.Any(x => RevitExtensions2.HaveSameId(x, target));
        }

        ConnectedElementSet GetRunOf(Element element)
        {
            return GetOrCreateRun(element.Id);
        }

        /// <summary>
        /// Walks backward and removes an element whose integer id equals that of the element a
        /// ResourceData offset before it. Going from the end keeps the indices still to be visited
        /// valid after each RemoveAt.
        /// </summary>
        internal static void RemoveAdjacentDuplicates(IList<Element> elements)
        {
            for (int b = elements.Count - ResourceData.ReadInt32(65452); b > ResourceData.ReadInt32(65464); b -= ResourceData.ReadInt32(65460))
            {
                if (RevitExtensions2.ToInt(elements[b - ResourceData.ReadInt32(65456)].Id) == RevitExtensions2.ToInt(elements[b].Id))
                {
                    elements.RemoveAt(b);
                }
            }
        }

        /// <summary>
        /// Widens a window around index while the elements at equal distance after and before it
        /// share an id, which is a back-and-forth stretch mirrored around index. It stops at either
        /// list bound or at the first mismatch.
        /// </summary>
        internal static void MergeRunAt(List<Element> elements, ref int index)
        {
            int b = ResourceData.ReadInt32(65468);
            bool e = ResourceData.ReadInt32(65472) != 0;

            while (true)
            {
                int after = index + b;
                int before = index - b;

                if (after >= elements.Count
                    || before < ResourceData.ReadInt32(65476)
                    || !RevitExtensions2.HaveSameId(elements[after], elements[before]))
                {
                    break;
                }

                e = ResourceData.ReadInt32(65480) != 0;
                b += ResourceData.ReadInt32(65484);
            }

            // Only when the loop ran at least one matching step is the mirrored range removed
            // around index. Index is then moved back so the caller's loop resumes at the shifted
            // position.
            if (e)
            {
                b -= ResourceData.ReadInt32(65488);

                // Shift left
                elements.RemoveRange(index - b + ResourceData.ReadInt32(65492), b * ResourceData.ReadInt32(65496));
                index -= b - ResourceData.ReadInt32(65500);
            }
        }
    }
}
