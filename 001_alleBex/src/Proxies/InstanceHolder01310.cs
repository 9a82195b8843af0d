/*
 * Builds a new Autodesk.Revit.Exceptions.OperationCanceledException, a type distinct from System's
 * exception of that name; Get and Invoke are identical.
 */
using Autodesk.Revit.Exceptions;

namespace alleBex
{
    internal static class InstanceHolder01310
    {
        internal static OperationCanceledException Get() => new OperationCanceledException();

        internal static OperationCanceledException Invoke() => new OperationCanceledException();
    }
}
