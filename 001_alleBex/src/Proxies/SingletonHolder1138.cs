/*
 * Creates a new DevExpress lookup column bound to the named data field.
 */
using DevExpress.XtraEditors.Controls;

namespace alleBex
{
    internal static class SingletonHolder1138
    {
        internal static LookUpColumnInfo Invoke(string fieldName) => new LookUpColumnInfo(fieldName);
    }
}
