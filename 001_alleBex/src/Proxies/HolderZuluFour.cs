/*
 * Creates, without throwing, a FileNotFoundException carrying the given message.
 */
using System.IO;

namespace alleBex
{
    internal static class HolderZuluFour
    {
        internal static FileNotFoundException Create(string message) => new FileNotFoundException(message);
    }
}
