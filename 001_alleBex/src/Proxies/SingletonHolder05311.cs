/*
 * Reads the ParameterScopePromptCaption string from RenumberResources, taking no arguments.
 */
using alleBex.Core.Revit.Renumber;

namespace alleBex
{
    internal static class SingletonHolder05311
    {
        internal static string Invoke() => RenumberResources.ParameterScopePromptCaption;
    }
}
