using System.Windows.Forms;
using System;

namespace alleBex
{
    internal static class ButtonClickBinder
    {
        internal static void Invoke(Control control, EventHandler handler) => control.Click += handler;

        internal static void ec2d74bf3d0b90b77cdf0b75d79b761a960(Control control, EventHandler handler) => control.Click += handler;
    }
}
