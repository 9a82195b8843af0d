/*
 * Adapts Revit's external event handler interface to caller-supplied delegates, so the work and
 * its name are chosen at runtime.
 */
using System;

using Autodesk.Revit.UI;

namespace alleBex
{
    internal sealed class ActionEventHandler : IExternalEventHandler
    {
        public Action<UIApplication> ExecuteAction { get; set; }
        public Func<string> GetNameFunc { get; set; }

        public void Execute(UIApplication app)
        {
            // Both delegates must be assigned before Revit raises the event, since each call
            // invokes them directly.
            ExecuteAction(app);
        }

        public string GetName()
        {
            return GetNameFunc();
        }
    }
}
