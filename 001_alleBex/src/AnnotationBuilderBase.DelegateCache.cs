using System;
using System.Collections.Generic;

namespace alleBex
{
    internal abstract partial class AnnotationBuilderBase
    {
        internal sealed partial class DelegateCache
        {
            /// <summary>
            /// The one instance the cached delegates are bound to; the class has no state of its own.
            /// </summary>
            public static readonly DelegateCache Instance = new DelegateCache();

            public static Func<AnnotationRecord[], IEnumerable<AnnotationRecord>> FlattenRecords;

            public static Func<AnnotationRecord, bool> IsRecordActive;

            public static Func<AnnotationRecord, bool> IsRecordVisible;
        }
    }
}
