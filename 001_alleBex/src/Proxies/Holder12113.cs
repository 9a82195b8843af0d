using System.Drawing;
using System.IO;

namespace alleBex
{
    internal static class Holder12113
    {
        internal static Image eca1be15dda8420c2373091f2099d2567d0(Stream stream) => Image.FromStream(stream);

        internal static Image FromStream(Stream stream) => Image.FromStream(stream);
    }
}
