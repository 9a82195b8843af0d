/*
 * Returns Environment.UserName, the account name of the user running this thread.
 */
using System;

namespace alleBex
{
    internal static class Holder0876
    {
        internal static string Call() => Environment.UserName;
    }
}
