/*
 * Casts an object to a CheckEdit; other types throw InvalidCastException.
 */
using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class CheckEditCaster
    {
        internal static CheckEdit CastToCheckEdit(object value) => (CheckEdit)value;
    }
}
