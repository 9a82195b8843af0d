using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using System.Windows.Forms;

namespace alleBex
{
    internal static class InstanceHolder0589
    {
        internal static IntPtr ec2d74bf3d0b90b77cdf0b75d79b761a960(IWin32Window window) => window.Handle;
    }
}
