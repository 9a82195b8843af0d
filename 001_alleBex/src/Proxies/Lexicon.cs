using System.Drawing;
using System.Windows.Forms;

namespace alleBex
{
    internal static class Lexicon
    {
        internal static Size ec2d74bf3d0b90b77cdf0b75d79b761a960(Control control) => control.Size;

        internal static Size Call(Control control) => control.Size;
    }
}
