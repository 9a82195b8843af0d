/*
 * Invokes an Action<T> with one argument; a null action throws NullReferenceException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder1285
    {
        internal static void Call<T>(Action<T> action, T argument) => action(argument);
    }
}
