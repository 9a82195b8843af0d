using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfInstanceHolder84
    {
        internal static ViewType Call(View view) => view.ViewType;

        internal static ViewType Invoke(View view) => view.ViewType;

        internal static ViewType ec2d74bf3d0b90b77cdf0b75d79b761a960(View view) => view.ViewType;
    }
}
