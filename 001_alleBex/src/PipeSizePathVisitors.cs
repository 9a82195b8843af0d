/*
 * Defines two path steps: one carrying an optional index, and one that lazily expands each
 * incoming converter against a stored list of integers.
 */
using System;
using System.Collections.Generic;

namespace alleBex
{
    internal sealed class IndexedTransformer : PathStep
    {
        public int? Index { get; set; }

        public IndexedTransformer() { }
    }



    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0051:Remove unused private members", Justification = "<Pending>")]
    internal sealed class ListTransformer : PathStep
    {
        internal List<int> values;
        public ListTransformer(List<int> pipeSizes)
        {
            // The caller's list is kept by reference, so later changes to it show up in later
            // enumerations.
            this.values = pipeSizes;
        }



        /// <summary>
        /// For source items A and B with values [3, 5], Point is tried as A/3, A/5, B/3, B/5, and
        /// null results are dropped.
        /// </summary>
        public override IEnumerable<ValueConverter2> Transform(ValueConverter2 first, IEnumerable<ValueConverter2> source, Context context)
        {
            foreach (var item in source)
            {
                foreach (var x in values)
                {
                    var point = Point(item, context, x);
                    if (point != null)
                        yield return point;
                }
            }
        }
    }
}
