/*
 * Both methods throw InsufficientExecutionStackException when too little stack is left to run an
 * average .NET function.
 */
using System.Runtime.CompilerServices;

namespace alleBex
{
    internal static class Holder332
    {
        internal static void Invoke() => RuntimeHelpers.EnsureSufficientExecutionStack();

        internal static void Call() => RuntimeHelpers.EnsureSufficientExecutionStack();
    }
}
