/*
 * Extracts the Message text from an exception. Apply, Call and Invoke all return
 * exception.Message, and a null exception throws NullReferenceException.
 */
using System;

namespace alleBex
{
    internal static class InstanceHolder063
    {
        internal static string Apply(Exception exception) => exception.Message;

        internal static string Call(Exception exception) => exception.Message;

        internal static string Invoke(Exception exception) => exception.Message;
    }
}
