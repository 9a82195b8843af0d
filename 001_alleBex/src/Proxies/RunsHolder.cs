/*
 * Returns the layout's Ordered array of tuples pairing two doubles with an ElementRun.
 */
namespace alleBex
{
    internal static class RunsHolder
    {
        internal static (double, double, ElementRun)[] Invoke(RunLayout layout) => layout.Ordered;
    }
}
