/*
 * Exposes PropertiesModeControl.ReportError as an action that takes an exception.
 */
using System;

using alleBex.Mechanical.Revit.PropertiesPanel;

namespace alleBex
{
    internal static class ExceptionHandlerHolder
    {
        internal static Action<Exception> ErrorHandler => PropertiesModeControl.ReportError;
    }
}
