using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder0218
    {
        internal static Action ec2d74bf3d0b90b77cdf0b75d79b761a960(ElementPicker.SelectionContext context) => context.FinishPressedHandler;
    }
}
