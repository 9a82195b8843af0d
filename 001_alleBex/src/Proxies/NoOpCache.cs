using System.Collections.Generic;

namespace alleBex
{
    internal static class NoOpCache
    {
        // Holds no nodes: the command starts from no selection and cancels when nothing sets one.
        internal static readonly IEnumerable<AssignLocationCommand.ElementNode> Instance;
    }
}
