/*
 * Boxes every value to object, copies them into an array and appends them to the combo items in
 * their original order.
 */
using DevExpress.XtraEditors.Controls;

namespace alleBex
{
    internal static class Holder10114
    {
        internal static void Call<T>(ComboBoxItemCollection items, T[] values) => items.AddRange(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Cast<object>(values)));
    }
}
