using DevExpress.XtraEditors;

namespace alleBex
{
    /// <summary>
    /// Sets up the list controls of a form: the entries a control starts with and the text it
    /// shows while it has no value.
    /// </summary>
    internal sealed class GenericListControlHelper
    {
        private readonly XtraForm form;
        private ComboBoxEdit control;

        private GenericListControlHelper(XtraForm form)
        {
            this.form = form;
        }

        internal static GenericListControlHelper Build(XtraForm form) => new GenericListControlHelper(form);

        /// <summary>
        /// Works on the given combo box from here on; with ListControlItems.None its list starts
        /// empty.
        /// </summary>
        internal GenericListControlHelper For(ComboBoxEdit comboBox, ListControlItems items)
        {
            control = comboBox;
            if (items == ListControlItems.None)
            {
                control.Properties.Items.Clear();
            }
            return this;
        }

        /// <summary>
        /// The text the combo box shows while it has no value.
        /// </summary>
        internal GenericListControlHelper WithPlaceholder(string placeholder)
        {
            control.Properties.NullText = placeholder;
            return this;
        }
    }
}
