namespace alleBex
{
    internal static partial class AlignmentHelpers
    {
        private sealed partial class AlignmentContext
        {
            /// <summary>
            /// Places the element at the index beside the one placed before it on the same side of
            /// the anchor: the spacing between the two is added to the running offset, and the
            /// element is moved across the run to that distance from the anchor's axis. An element
            /// that cannot be placed (it lies on the anchor's axis in plan) clears shouldAlign, so
            /// the caller warns once at the end. The placed element, read again after its move, is
            /// the one the next spacing is measured from.
            /// </summary>
            internal void AlignElementAt(int index)
            {
                ElementSpacingInfo element = elements[index];
                currentOffset += GetSpacing(currentElement, element, configuration);
                if (!TryPlaceAlongRun(anchor, element, currentOffset, document))
                {
                    shouldAlign = false;
                }

                currentElement = document.GetElement(element.ElementId).ToSpacingInfo(isExhaustive) ?? element;
            }
        }
    }
}
