using System.Drawing;

namespace alleBex
{
    internal static class ec773791511fd33126088b3c75b497caf40
    {
        internal static int ec2d74bf3d0b90b77cdf0b75d79b761a960(Image image) => image.Width;
    }
}
