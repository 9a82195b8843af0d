/*
 * Yields the values of named nodes found below each input item whose names match any entry in the
 * given list.
 */
using System.Collections.Generic;


namespace alleBex
{
    internal sealed class NameFilterSelector : PathStep
    {
        List<string> possibleDuctTypes;

        public NameFilterSelector(List<string> possibleDuctTypes)
        {
            this.possibleDuctTypes = possibleDuctTypes;
        }

        public override IEnumerable<ValueConverter2> Apply(ValueConverter2 root, IEnumerable<ValueConverter2> input, Context context)
        {
            foreach (ValueConverter2 item in input)
            {
                ValueConverter2 current = item;
                // Starts from the item itself and keeps asking NextDescendant, given the item and
                // the current node, for the next node to visit, stopping when it returns null.
                while ((current = NextDescendant(item, current as INodeContainer, current)) != null)
                {
                    NamedNode node = current as NamedNode;
                    if (node != null)
                    {
                        // Each list entry is compared separately, so a name listed twice yields
                        // the same value twice, and an empty list yields nothing.
                        foreach (string type in possibleDuctTypes)
                        {
                            string parameterValue = node.Name;
                            if (parameterValue == type)
                            {
                                ValueConverter2 selectedValue = node.Value;
                                yield return selectedValue;
                            }
                        }
                    }
                }
            }
        }
    }
}
