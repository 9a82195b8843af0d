/*
 * Both generic methods call the delegate and return its result.
 */
using System;

namespace alleBex
{
    internal static class FuncRunner
    {
        internal static T Invoke<T>(Func<T> function) => function();

        internal static T Run<T>(Func<T> function) => function();
    }
}
