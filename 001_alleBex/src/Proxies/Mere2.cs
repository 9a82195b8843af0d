/*
 * Appends an action to a list; nothing here runs it.
 */
using System;
using System.Collections.Generic;

namespace alleBex
{
    internal static class Mere2
    {
        internal static void Invoke(List<Action> actions, Action action) => actions.Add(action);
    }
}
