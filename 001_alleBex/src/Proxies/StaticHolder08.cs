/*
 * Builds a plain System.Exception with the given message under four names: Invoke, Call, Get and
 * Create. None of them throws the exception, so the caller must.
 */
using System;

namespace alleBex
{
    internal static class StaticHolder08
    {
        internal static Exception Invoke(string message) => new Exception(message);

        internal static Exception Call(string message) => new Exception(message);

        internal static Exception Get(string message) => new Exception(message);

        internal static Exception Create(string message) => new Exception(message);
    }
}
