/*
 * Creates a new DevExpress GroupControl with its default settings on every call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class GroupControlFactory
    {
        internal static GroupControl InvokeDirect() => new GroupControl();
    }
}
