/*
 * Runs the supplied factory delegate and returns whatever object it builds.
 */
using System;

namespace alleBex
{
    internal static class FormResolver
    {
        internal static object Call(Func<object> createForm) => createForm();
    }
}
