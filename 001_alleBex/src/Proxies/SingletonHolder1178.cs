/*
 * Reads the insulated segment that an element run stores as ElementInfo.
 */
namespace alleBex
{
    internal static class SingletonHolder1178
    {
        internal static InsulatedSegment Invoke(ElementRun run) => run.ElementInfo;
    }
}
