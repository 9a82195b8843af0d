/*
 * Three identical pass-throughs, Invoke, Call and GetIconResource, each return the given command's
 * IconResource stream unchanged.
 */
using System.IO;

namespace alleBex
{
    internal static class SelfInstanceHolder95
    {
        internal static Stream Invoke(ExternalCommandBase command) => command.IconResource;

        internal static Stream Call(ExternalCommandBase command) => command.IconResource;

        internal static Stream GetIconResource(ExternalCommandBase command) => command.IconResource;
    }
}
