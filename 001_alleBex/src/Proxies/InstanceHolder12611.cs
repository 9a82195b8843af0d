/*
 * Looks up the Revit command id for a postable built-in command.
 */
using Autodesk.Revit.UI;

namespace alleBex
{
    internal static class InstanceHolder12611
    {
        internal static RevitCommandId Invoke(PostableCommand command) => RevitCommandId.LookupPostableCommandId(command);
    }
}
