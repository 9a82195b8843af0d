using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0208
    {
        /// <summary>
        /// Returns the command's dictionary itself; edits affect the command.
        /// </summary>
        internal static Dictionary<BranchRoute, AutoCouplingCommand.OpaqueTypeA> Invoke(AutoCouplingCommand command) => command.ApplicableRunElements;
    }
}
