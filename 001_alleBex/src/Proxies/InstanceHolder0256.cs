using System.Drawing;

namespace alleBex
{
    internal static class InstanceHolder0256
    {
        internal static Size ec2d74bf3d0b90b77cdf0b75d79b761a960(Image image) => image.Size;
    }
}
