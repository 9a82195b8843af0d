/*
 * Returns the CancellationToken of a source. Cancelling that source later signals every token it
 * has handed out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using System.Threading;

namespace alleBex
{
    internal static class InstanceHolder074
    {
        internal static CancellationToken GetToken(CancellationTokenSource source) => source.Token;
    }
}
