using System.Drawing;

namespace alleBex
{
    internal static class SingletonHolder812
    {
        internal static void ec2d74bf3d0b90b77cdf0b75d79b761a960(Graphics graphics, Pen pen, int x1, int y1, int x2, int y2) => graphics.DrawLine(pen, x1, y1, x2, y2);
    }
}
