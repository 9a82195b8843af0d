using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using System.Threading;

namespace alleBex
{
    internal static class InstanceHolder074
    {
        internal static CancellationToken ec2d74bf3d0b90b77cdf0b75d79b761a960(CancellationTokenSource source) => source.Token;
    }
}
