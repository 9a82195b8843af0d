/*
 * Turns a runtime type handle back into its Type through Type.GetTypeFromHandle.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class TypeFromHandleInvoker
    {
        internal static Type InvokeDirect(RuntimeTypeHandle handle) => Type.GetTypeFromHandle(handle);
    }
}
