/*
 * Path step that searches each input node together with every node beneath it, lazily yielding
 * each one the matcher accepts. Unlike a children-only step, the input nodes themselves can match.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal sealed class RecursiveNodes : PathStep
    {
        internal NodeMatcher Matcher;

        public RecursiveNodes(NodeMatcher matcher)
        {
            Matcher = matcher;
        }

        public override IEnumerable<ValueConverter2> SelectNodes(ValueConverter2 target, IEnumerable<ValueConverter2> nodes, Context mode)
        {
            // Results are not deduplicated, so a node reachable from two input nodes is yielded
            // once for each.
            foreach (ValueConverter2 node in nodes)
            {
                // Only containers offer descendants, so any other node is tested on its own.
                INodeContainer container = node as INodeContainer;
                if (container != null)
                {
                    foreach (ValueConverter2 descendant in container.DescendantsAndSelf())
                    {
                        if (Matcher.IsMatch(target, descendant, mode))
                        {
                            yield return descendant;
                        }
                    }
                }
                else if (Matcher.IsMatch(target, node, mode))
                {
                    yield return node;
                }
            }
        }
    }
}
