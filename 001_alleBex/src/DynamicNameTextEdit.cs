using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace alleBex
{
    /// <summary>
    /// The text editor of dynamic names: a name template typed with the help of the word list of
    /// its <see cref="AutoCompleteRepositoryItem"/> (the parameter names that can be used).
    /// </summary>
    internal class DynamicNameTextEdit : PopupContainerEdit
    {
        public new AutoCompleteRepositoryItem Properties => base.Properties as AutoCompleteRepositoryItem;

        public override string EditorTypeName => AutoCompleteRepositoryItem.RegisteredEditName;

        protected override RepositoryItem CreateRepositoryItem() => new AutoCompleteRepositoryItem();
    }
}
