/*
 * Casts an exception to SEHException, returning null when it is any other exception type.
 */
using System;
using System.Runtime.InteropServices;

namespace alleBex
{
    internal static class SehExceptionCaster
    {
        internal static SEHException AsSehException(Exception exception) => exception as SEHException;
    }
}
