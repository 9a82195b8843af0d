/*
 * Lazily selects values from each input item by walking its descendants one step at a time. It
 * yields the value of each CastTargetB whose Name equals Name. When Name is null, it yields the
 * item itself and its other descendants.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal sealed class NameMatcher : ValueSelector
    {
        internal string Name;

        public NameMatcher(string name) {
            this.Name = name;
        }

        public override IEnumerable<ValueConverter2> Select(ValueConverter2 root, IEnumerable<ValueConverter2> items, ReportRow row) {
            foreach (ValueConverter2 item in items) {
                if (this.Name == null) {
                    yield return item;
                }

                ValueConverter2 next = item;
                while (true) {
                    ValueContainer container = next as ValueContainer;
                    // The step advances from the current node within item, and a null result ends
                    // the walk for this item.
                    next = NextDescendant(item, container, next);
                    if (next == null) {
                        break;
                    }

                    CastTargetB property = next as CastTargetB;
                    if (property != null) {
                        // object.Equals lets a null property name match a null Name.
                        if (object.Equals(property.Name, this.Name)) {
                            yield return property.Value;
                        }
                    } else if (this.Name == null) {
                        yield return next;
                    }
                }
            }
        }
    }
}
