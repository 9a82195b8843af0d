using Autodesk.Revit.UI;
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    /// <summary>
    /// Services the add-in's panes and tools share.
    /// </summary>
    internal static class CommonServices
    {
        private static readonly EventThrottler standardEventThrottler = new EventThrottler();

        /// <summary>
        /// The application Revit started the add-in with, whose events the panes follow.
        /// </summary>
        public static UIControlledApplication ControlledApplication => ApplicationBase.ControlledApplication;

        /// <summary>
        /// Runs work that is asked for inside a host event later, in Revit's API context, once for
        /// each name however often it is asked for before it runs.
        /// </summary>
        public static EventThrottler StandardEventThrottler => standardEventThrottler;
    }
}
