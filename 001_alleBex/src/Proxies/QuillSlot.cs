/*
 * Makes a lookup column for the given data field name, shown under the given caption.
 */
namespace alleBex
{
    internal static class QuillSlot
    {
        internal static DevExpress.XtraEditors.Controls.LookUpColumnInfo Call(string fieldName, string caption) => new DevExpress.XtraEditors.Controls.LookUpColumnInfo(fieldName, caption);
    }
}
