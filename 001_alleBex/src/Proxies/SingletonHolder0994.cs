/*
 * Adds a lookup column to a DevExpress lookup editor's column collection and passes back the int
 * that the collection's Add returns. Call and Invoke behave identically, so either may be used.
 */
namespace alleBex
{
    internal static class SingletonHolder0994
    {
        internal static int Call(DevExpress.XtraEditors.Controls.LookUpColumnInfoCollection columns, DevExpress.XtraEditors.Controls.LookUpColumnInfo column) => columns.Add(column);

        internal static int Invoke(DevExpress.XtraEditors.Controls.LookUpColumnInfoCollection columns, DevExpress.XtraEditors.Controls.LookUpColumnInfo column) => columns.Add(column);
    }
}
