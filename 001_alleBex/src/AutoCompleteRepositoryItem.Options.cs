namespace alleBex
{
    internal sealed partial class AutoCompleteRepositoryItem
    {
        /// <summary>
        /// Designer option: whether typed text is completed from the word list.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public bool AutoComplete { get; set; }

        /// <summary>
        /// Designer option: whether the word list is searched with case taken into account.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public bool CaseSensitiveSearch { get; set; }

        /// <summary>
        /// Designer option: whether the drop-down opens as soon as typing starts.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public bool ImmediatePopup { get; set; }
    

        /// <summary>
        /// Designer option: whether choosing a word leaves the edited text as it is.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public bool DontSetTextFromDynamicNameText { get; set; }

        /// <summary>
        /// Designer option: whether the control shows the value without the typed text.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public bool DontShowTextInDynamicNameTextControl { get; set; }

        /// <summary>
        /// Designer option: whether text typed outside the words is turned to upper case.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public bool NormalTextWillBeUppercase { get; set; }
    }
}
