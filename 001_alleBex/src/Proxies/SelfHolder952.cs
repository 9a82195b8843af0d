/*
 * Posts a failure message to the Revit document and returns its FailureMessageKey.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder952
    {
        internal static FailureMessageKey Invoke(Document document, FailureMessage message) => document.PostFailure(message);
    }
}
