/*
 * A single stateless instance ignores items and row. It returns an array built by
 * TypeArrayFactory, sized and indexed by integers read from ResourceData, with root stored in it.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal sealed class SingleItemSelector : ValueSelector
    {
        public static readonly SingleItemSelector Instance = new SingleItemSelector();

        private SingleItemSelector() {
        }

        public override IEnumerable<ValueConverter2> Select(ValueConverter2 root, IEnumerable<ValueConverter2> items, ReportRow row) {
            ValueConverter2[] result = TypeArrayFactory.CreateArray(ResourceData.ReadInt32(95028));
            result[ResourceData.ReadInt32(95032)] = root;
            return result;
        }
    }
}
