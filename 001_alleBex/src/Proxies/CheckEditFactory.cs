/*
 * Creates a new, unchecked DevExpress CheckEdit control on each call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class CheckEditFactory
    {
        internal static CheckEdit InvokeDirect() => new CheckEdit();
    }
}
