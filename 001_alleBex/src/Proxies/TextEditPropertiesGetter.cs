/*
 * Returns the RepositoryItemTextEdit behind the TextEdit's Properties, through which its editing
 * behaviour is configured; changes made to it affect that editor directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace alleBex
{
    internal static class TextEditPropertiesGetter
    {
        internal static RepositoryItemTextEdit Invoke(TextEdit textEdit) => textEdit.Properties;
    }
}
