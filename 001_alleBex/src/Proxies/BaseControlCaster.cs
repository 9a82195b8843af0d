/*
 * Returns the object as a DevExpress BaseControl, or null when it is not one.
 */
using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class BaseControlCaster
    {
        internal static BaseControl AsBaseControl(object value) => value as BaseControl;
    }
}
