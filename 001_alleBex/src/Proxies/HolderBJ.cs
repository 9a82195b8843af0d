/*
 * Reads the IconResource stream of an ICommandInfo and returns that stream as is.
 */
using System.IO;

namespace alleBex
{
    internal static class HolderBJ
    {
        internal static Stream Invoke(ICommandInfo commandInfo) => commandInfo.IconResource;
    }
}
