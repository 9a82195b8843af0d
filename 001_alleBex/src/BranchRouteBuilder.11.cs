/*
 * Splits the elements connected to a root into consecutive runs and yields each run lazily as an
 * array. One BatchState holds the run being built and is passed by reference to the helper
 * methods. A run closes at a branch element, at a joint whose connector frames don't match, or
 * when an element fails traversal or StopRunPredicate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal sealed partial class BranchRouteBuilder
    {
        private IEnumerable<Element[]> GetRouteSegments(Element root)
        {
            BatchState batch = default(BatchState);
            batch.Owner = this;

            Element[] elements = ConnectedElementSet.GetConnectedElements(root, ElementPredicateHolder2.Predicate).ToArray();
            batch.Elements = new List<Element>();

            for (int index = 0; index < elements.Length; index++)
            {
                Element currentElement = elements[index];
                // An element counts as a branch when GetLinesForElement returns more entries than
                // the stored limit.
                bool isBranch = GetLinesForElement(currentElement).Length > ResourceData.ReadInt32(105144);

                if (isBranch && !IncludeInsulation)
                {
                    yield return ConsumeElements(ref batch);
                    continue;
                }

                // From the second element on, the previous and current elements must share a
                // connector pair whose fourth frame components are within the stored tolerance.
                // Otherwise the run so far is closed.
                if (index - 1 >= 0 && elements.Length > 1)
                {
                    (Connector, Connector) pair = FindConnectorPair(elements[index - 1], elements[index], ref batch);

                    if (pair.Item1 == null || pair.Item2 == null
                        || !RevitExtensions2.AreClose(
                            RevitExtensions2.GetCoordinateFrame(pair.Item1).Item4,
                            RevitExtensions2.GetCoordinateFrame(pair.Item2).Item4,
                            ResourceData.ReadDouble(105176)))
                    {
                        yield return ConsumeElements(ref batch);
                    }
                }

                // The single | calls CanTraverseElement even for branches.
                if (CanTraverseElement(currentElement, ref batch) | isBranch)
                {
                    // A null predicate gives null, not true, so the element is not added and the
                    // run closes below.
                    if (StopRunPredicate?.Invoke(batch.Elements.ToArray(), currentElement) == true)
                    {
                        batch.Elements.Add(currentElement);

                        if (isBranch && batch.Elements.Count > ResourceData.ReadInt32(105204))
                        {
                            yield return ConsumeElements(ref batch);
                            // Stepping back makes the loop visit this element again after the run
                            // is yielded.
                            index--;
                        }

                        continue;
                    }
                }

                if (batch.Elements.Any())
                {
                    yield return ConsumeElements(ref batch);
                }
            }

            // The trailing run is yielded directly, not through ConsumeElements.
            if (batch.Elements.Any())
            {
                yield return batch.Elements.ToArray();
            }
        }

        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
        private struct BatchState
        {
            public BranchRouteBuilder Owner;
            public List<Element> Elements;
        }
    }
}
