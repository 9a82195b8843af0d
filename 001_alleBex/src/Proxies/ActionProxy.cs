/*
 * Posts a Revit command through the UI application, or invokes a one-argument action with a value.
 * A posted command is queued and runs only after the current API call returns.
 */
using System;
using Autodesk.Revit.UI;

namespace alleBex
{
    internal static class ActionProxy
    {
        internal static void Invoke(UIApplication application, RevitCommandId commandId) => application.PostCommand(commandId);

        internal static void Invoke<T>(Action<T> action, T value) => action(value);
    }
}
