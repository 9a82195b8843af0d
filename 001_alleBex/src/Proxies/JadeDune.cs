/*
 * Creates, without throwing, an ObjectDisposedException naming the given disposed object.
 */
using System;

namespace alleBex
{
    internal static class JadeDune
    {
        internal static ObjectDisposedException Invoke(string objectName) => new ObjectDisposedException(objectName);
    }
}
