/*
 * Path step that takes each input node in turn, enumerates its direct children, and lazily yields
 * those the matcher accepts. The input nodes themselves are never tested.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal sealed class FilteredNodes : PathStep
    {
        internal NodeMatcher Matcher;

        public FilteredNodes(NodeMatcher matcher)
        {
            Matcher = matcher;
        }

        public override IEnumerable<ValueConverter2> SelectNodes(ValueConverter2 target, IEnumerable<ValueConverter2> nodes, Context mode)
        {
            foreach (ValueConverter2 node in nodes)
            {
                // Enumerating a node yields its children, so a node with no children contributes
                // nothing.
                foreach (ValueConverter2 child in node)
                {
                    if (Matcher.IsMatch(target, child, mode))
                    {
                        yield return child;
                    }
                }
            }
        }
    }
}
