/*
 * Walks Revit connector chains outward from one element to build an ordered run of connected
 * elements, and records the connectors that lead off that run. BuildConnectedSet takes the
 * element's connector pair and follows each connected side with CollectConnectedElements. It then
 * joins the two walks, the first reversed, so the run reads from one far end through the start
 * element to the other. Each element's position is indexed so GetElementsBetween can slice the
 * run. The static stop hook is shared by every walk and can end one early.
 */
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    internal sealed class ConnectedElementSet
    {
        /// <summary>
        /// When set, it is called with the current element and the candidate next one; returning
        /// true ends the walk after the current element, so the candidate is not added.
        /// </summary>
        public static Func<Element, Element, bool> StopAfterTraversedElementBasedOnNextElement { get; set; }
        public Element[] Elements { get; }
        /// <summary>
        /// Maps each element id to its position in Elements; ToDictionary throws if two elements
        /// share an id, so every caller passes distinct elements.
        /// </summary>
        private Dictionary<ElementId, int> ElementIndices { get; }
        public Connector[] Branches { get; }

        public static Element[] GetConnectedElements(Element element, Func<Element, bool> filter = null)
        {
            return BuildConnectedSet(element, filter).Elements;
        }

        public static ConnectedElementSet BuildConnectedSet(Element element, Func<Element, bool> filter = null)
        {
            var connectors = element.GetConnectors().ToArray();

            // An element with no connectors, more than two, or no pair resolved in the current
            // view forms a set by itself, with all its connectors as branches.
            if (connectors.IsNullOrEmpty() || connectors.Length > 2 || !element.TryGetConnectorPair(out var c1, out var c2, ViewHolder.CurrentView))
            {
                Element[] elements = new Element[1];
                elements[0] = element;
                return new(elements, connectors);
            }
            else
            {
                // Every walk begins with the start element, which has connectors here, so a walk
                // of length one found nothing beyond it and is dropped.
                var newElements = new[] { c1, c2 }
                    .Where(x => RevitExtensions2.IsConnected(x))
                    .Select(x => CollectConnectedElements(x, filter))
                    .Where(x => x.Length != 1 || !x[0].HasAnyConnector())
                    .ToArray();

                if (newElements.IsNullOrEmpty())
                {
                    Element[] elements = new Element[1];
                    elements[0] = element;
                    return new(elements, connectors);
                }
                else if (newElements.Length == 1)
                {
                    return FromElementArray(newElements[0]);
                }
                else
                {
                    var element1 = newElements[0];
                    var element2 = newElements[1];
                    // Both walks begin with the start element, so reversing the first and
                    // deduplicating by id keeps it once in the middle: walks [E,A,B] and [E,C]
                    // give [B,A,E,C].
                    Array.Reverse(element1);
                    return FromElementArray(element1.Concat(element2).GroupBy(x => x.Id).Select(x => x.First()).ToArray());
                }
            }
        }

        public static Element[] CollectConnectedElements(Connector connector, Func<Element, bool> filter = null)
        {
            filter ??= _ => true;
            HashSet<ElementId> visitedIds = new();
            List<Element> results = new();

            // Marking the owner visited first lets TryGetNextElement recognise the incoming
            // connector of the first neighbour.
            visitedIds.Add(connector.Owner.Id);
            results.Add(connector.Owner);
            Queue<Element> queue = new();
            queue.Enqueue(connector.GetConnectedElement());
            while (queue.Any())
            {
                Element element = queue.Dequeue();
                // The first element that fails the filter ends the walk and is not added.
                if (!filter(element))
                {
                    return results.ToArray();
                }
                else if (element is AssemblyInstance assembly)
                {
                    // Assembly members are queued in place of the assembly, which is neither
                    // marked visited nor added.
                    foreach (var member in assembly.GetAssemblyMembers())
                    {
                        queue.Enqueue(member);
                    }
                }
                else if (visitedIds.Add(element.Id))
                {
                    results.Add(element);
                    if (TryGetNextElement(element, out var next))
                    {
                        queue.Enqueue(next);
                    }
                    else
                    {
                        return results.ToArray();
                    }
                }
            }
            return results.ToArray();

            bool TryGetNextElement(Element current, out Element nextElement)
            {
                // The incoming side is the first connected connector whose neighbour is already
                // visited; the next element is then reached through the connector
                // FindConnectedConnector returns for it.
                var incoming = current.GetConnectors()
                    .Where(x => RevitExtensions2.IsConnected(x))
                    .FirstOrDefault(x => visitedIds.Contains(x.GetConnectedElement().Id));
                if (incoming is not null)
                {
                    var outgoing = current.FindConnectedConnector(incoming, true);
                    if (outgoing is not null && outgoing.TryGetConnectedElement(out var candidate))
                    {
                        var stop = StopAfterTraversedElementBasedOnNextElement;
                        if (stop == null || !stop(current, candidate))
                        {
                            nextElement = candidate;
                            return true;
                        }
                    }
                }
                nextElement = null;
                return false;
            }
        }

        /// <summary>
        /// The elements the path reaches from the element: every element of the path when it
        /// holds the element, otherwise the element alone. IdValue is the element's id.
        /// </summary>
        public ConnectedElementSet(PathFinder path, Element element)
            : this(path.Contains(element) ? path.ElementIds.Select(id => element.Document.GetElement(id)).Where(e => e != null).ToArray() : new[] { element }, new Connector[0])
        {
            // Only this constructor sets IdValue; the other construction paths leave it at zero.
            IdValue = element.Id.IntegerValue;
        }

        /// <summary>
        /// The id of the element the set was built for (see the constructor taking a path).
        /// </summary>
        public int IdValue { get; }

        private ConnectedElementSet(Element[] elements, Connector[] connectors)
        {
            Elements = elements;
            ElementIndices = elements.Select((m, i) => new KeyValuePair<int, Element>(i, m)).ToDictionary(x => x.Value.Id, x => x.Key);
            Branches = connectors;
        }

        internal Element[] GetElementsBetween(Element from, Element to)
        {
            // Returns null when either element is not part of the set.
            if (!ElementIndices.TryGetValue(from.Id, out var iFrom) || !ElementIndices.TryGetValue(to.Id, out var iTo))
            {
                return null;
            }
            else if (iFrom == iTo)
            {
                Element[] elements = new Element[1];
                elements[0] = Elements[iFrom];
                return elements;
            }
            else
            {
                // The slice is taken in ascending order and reversed afterwards, so it runs from
                // `from` to `to`: indices 4 and 1 give elements 4, 3, 2, 1.
                bool reverse = iFrom > iTo;
                if (reverse)
                {
                    (iFrom, iTo) = (iTo, iFrom);
                }
                var result = Elements.Skip(iFrom).Take(iTo - iFrom + 1).ToArray();
                if (reverse)
                {
                    Array.Reverse(result);
                }
                return result;
            }
        }

        internal static ConnectedElementSet FromElementArray(Element[] elements)
        {
            HashSet<ElementId> elementIds = new(elements.ToElementIds());
            // Branches are the end and curve connectors of set members that connect to elements
            // outside the set.
            var connectors = elements
                .Where(x => x.HasAnyConnector())
                .SelectMany(x => x.GetConnectors(ConnectorType.End, ConnectorType.Curve)
                    .Where(c => RevitExtensions2.IsConnected(c) && !elementIds.Contains(c.GetConnectedElement().Id)))
                .ToArray();
            return new(elements, connectors);
        }
    }
}
