/*
 * Sets the caption text that a DevExpress check-edit repository item shows beside its box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using DevExpress.XtraEditors.Repository;

namespace alleBex
{
    internal static class CaptionSetter
    {
        internal static void Invoke(RepositoryItemCheckEdit properties, string caption) => properties.Caption = caption;
    }
}
