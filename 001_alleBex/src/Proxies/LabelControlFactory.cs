/*
 * Creates a new DevExpress LabelControl on each call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class LabelControlFactory
    {
        /// <summary>
        /// The label has no parent yet, so it does not show until a container adds it.
        /// </summary>
        internal static LabelControl InvokeDirect() => new LabelControl();
    }
}
