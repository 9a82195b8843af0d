/*
 * Returns the SecondaryColor value defined on ControlExtensions as a Color.
 */
using System.Drawing;

namespace alleBex
{
    internal static class InstanceHolder0859
    {
        internal static Color Get() => ControlExtensions.SecondaryColor;
    }
}
