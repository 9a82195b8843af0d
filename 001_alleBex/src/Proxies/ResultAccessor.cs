/*
 * Returns the SelectionMode2 value held in the event arguments' Result property.
 */
namespace alleBex
{
    internal static class ResultAccessor
    {
        internal static SelectionMode2 Call(ElementEventArgs args) => args.Result;
    }
}
