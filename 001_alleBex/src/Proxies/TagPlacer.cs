/*
 * Sets the descriptor's ColumnEditorFunction, which maps a value to the RepositoryItem used to
 * edit it in that column.
 */
using System;
using DevExpress.XtraEditors.Repository;

namespace alleBex
{
    internal static class TagPlacer
    {
        internal static void Invoke(ColumnDescriptor descriptor, Func<object, RepositoryItem> editorSelector) => descriptor.ColumnEditorFunction = editorSelector;
    }
}
