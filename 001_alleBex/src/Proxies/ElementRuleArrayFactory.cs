/*
 * Creates an updater trigger array of the given length, with every slot at its default.
 */
namespace alleBex
{
    internal static class ElementRuleArrayFactory
    {
        internal static UpdaterTrigger[] CreateArray(int length) => new UpdaterTrigger[length];
    }
}
