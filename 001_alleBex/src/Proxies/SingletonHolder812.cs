/*
 * Draws a line with the pen from the integer point (x1, y1) to (x2, y2).
 */
using System.Drawing;

namespace alleBex
{
    internal static class SingletonHolder812
    {
        internal static void DrawLine(Graphics graphics, Pen pen, int x1, int y1, int x2, int y2) => graphics.DrawLine(pen, x1, y1, x2, y2);
    }
}
