/*
 * Creates an editor button of one of the predefined kinds, such as an ellipsis or drop-down
 * button.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using DevExpress.XtraEditors.Controls;

namespace alleBex
{
    internal static class EditorButtonFactory
    {
        internal static EditorButton InvokeDirect(ButtonPredefines kind) => new EditorButton(kind);
    }
}
