using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static partial class RevitExtensions2
    {
        private sealed partial class ElementEnumerator
        {
            /// <summary>
            /// Where the enumeration stands: 0 before the first MoveNext, 1 after an element was
            /// returned, 2 after its system type was returned; the other values mark it ended.
            /// </summary>
            private int state;

            /// <summary>
            /// The thread that created the enumerator; only it may reuse the enumerator as its own.
            /// </summary>
            private readonly int initialThreadId;

            private Element current;

            /// <summary>
            /// The element last returned, whose system type comes next.
            /// </summary>
            private Element pendingElement;

            private IEnumerator<Element> elementEnumerator;

            /// <summary>
            /// The elements this enumeration walks.
            /// </summary>
            private IEnumerable<Element> sourceElements;

            /// <summary>
            /// The elements given when the enumerator was created; each enumeration starts from them.
            /// </summary>
            public IEnumerable<Element> SourceElements { get; set; }
        }
    }
}
