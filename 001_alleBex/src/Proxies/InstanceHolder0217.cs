using Microsoft.VisualBasic.CompilerServices;

namespace alleBex
{
    internal static class InstanceHolder0217
    {
        /// <summary>
        /// Visual Basic &amp; semantics: Nothing counts as empty, e.g. 1 &amp; "a" gives "1a".
        /// </summary>
        internal static object Invoke(object left, object right) => Operators.ConcatenateObject(left, right);
    }
}
