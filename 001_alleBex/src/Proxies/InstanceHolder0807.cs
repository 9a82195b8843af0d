/*
 * Replaces the Messages array of SuppressedDialogsRememberedData with the given suppressible
 * dialog messages.
 */
using alleBex.Core.Revit.UI;

namespace alleBex
{
    internal static class InstanceHolder0807
    {
        internal static void Call(SuppressedDialogsRememberedData data, SuppressibleDialogMessage[] messages) => data.Messages = messages;
    }
}
