/*
 * Casts to EditorButtonCollection with as, giving null for other types.
 */
using DevExpress.XtraEditors.Controls;

namespace alleBex
{
    internal static class EditorButtonCollectionCaster
    {
        internal static EditorButtonCollection AsEditorButtonCollection(object value) => value as EditorButtonCollection;
    }
}
