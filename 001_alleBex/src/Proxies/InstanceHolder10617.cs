/*
 * Returns one of two objects depending on the condition; both objects are evaluated before the
 * call.
 */
using Microsoft.VisualBasic;

namespace alleBex
{
    internal static class InstanceHolder10617
    {
        internal static object Invoke(bool condition, object truePart, object falsePart) => Interaction.IIf(condition, truePart, falsePart);
    }
}
