/*
 * Extends a DevExpress popup container editor's repository item so that it also holds a bindable
 * list of words, compiled into a trie whenever the list changes. Both the static and the instance
 * constructor call RegisterEditorType, which adds this item's editor registration under
 * RegisteredEditName once, guarded by a static flag. Any ListChanged event on the list rebuilds
 * the whole trie. AddWords turns events off while it refills the list, then rebuilds once. Assign
 * takes the source item's list object and its Trie, so the two items work from the same word list.
 */
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using alleBex.Core.Extensions;
using alleBex.Core.MaterialHandling;
using alleBex.Core.Revit.MajImport;
using alleBex.DAO;
using alleBex.Revit.UI.Properties;
using System.Collections.Generic;
using System.ComponentModel;

namespace alleBex
{
    [DevExpress.XtraEditors.Registrator.UserRepositoryItem("RegisterDynamicNameEdit")]
    internal sealed partial class          AutoCompleteRepositoryItem
        : DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit
    {
        /// <summary>
        /// Serves both as the registry key in RegisterEditorType and as EditorTypeName, so
        /// DevExpress can match this item to the editor registered under that name.
        /// </summary>
        public const         string            RegisteredEditName  = "DynamicNameTextEdit";

        /// <summary>
        /// Replaced in Assign; whichever list is held here has Items_ListChanged subscribed to it.
        /// </summary>
        private              BindingList<string> items;
        public               BindingList<string> Items                       => items;

        /// <summary>
        /// Starts as the empty string and is copied in Assign.
        /// </summary>
        private              string            noItemsFoundText                  = "";
        /// <summary>
        /// When auto-suggestion/completion is active on a TextEdit, the value of the TextEdit can match and string in
        /// a sequence of potential inputs (e.g. an autocomplete word list).  This property allows setting a custom value to display in
        /// the drop-down when the user is in the auto-complete context but their input doesn't match any string in the lookup word list/sequence.
        /// </summary>
        [System.ComponentModel.DefaultValue ( "" )                              ]
        [System.ComponentModel.Localizable  ( true )                            ]
        [System.ComponentModel.Browsable    ( true )                            ]
        [System.ComponentModel.Description  ( "Custom text to display when the user is in an auto-complete context but their input matches none of the words.\nIf not provided, a default value is used." ) ]
        public                 string           NoItemsFoundText
        {
            get => noItemsFoundText;
            set => noItemsFoundText = value;
        }

        /// <summary>
        /// Designer option: whether the word list follows the edited value's context.
        /// </summary>
        [System.ComponentModel.DefaultValue ( false )                           ]
        public                 bool             Dynamic                         { get; set; }

        /// <summary>
        /// Designer option: whether the drop-down lists the words by module.
        /// </summary>
        [System.ComponentModel.DefaultValue ( false )                           ]
        public                 bool             ModuleList                      { get; set; }

        /// <summary>
        /// DevExpress resolves the editor, view info and painter by this name, so it must equal the
        /// name passed to EditorClassInfo below.
        /// </summary>
        public  override       string           EditorTypeName                  => AutoCompleteRepositoryItem.RegisteredEditName;
        /// <summary>
        /// Runs before the type is first used, so the editor is registered even before any instance
        /// is created.
        /// </summary>
        static                 AutoCompleteRepositoryItem()
        {
            RegisterEditorType();
        }

        private static bool editorTypeRegistered;

        public static void RegisterEditorType()
        {
            if (editorTypeRegistered)
                return;
            editorTypeRegistered = true;
            // Pairs the registered name with PopupContainerEdit as the editor, this type as its
            // repository item, the popup view info, a button-edit painter and the popup
            // accessibility type.
            DevExpress.XtraEditors.Registrator.EditorRegistrationInfo.Default.Editors.Add(
                new DevExpress.XtraEditors.Registrator.EditorClassInfo(
            /* name:                             */ AutoCompleteRepositoryItem.RegisteredEditName,
            /* editorType:                       */ typeof(    DevExpress.XtraEditors.PopupContainerEdit      ),
            /* repositoryItemType:               */ typeof(    AutoCompleteRepositoryItem     ),
            /* viewInfoType:                     */ typeof(    DevExpress.XtraEditors.ViewInfo.PopupContainerEditViewInfo ),
            /* painter:                          */ new DevExpress.XtraEditors.Drawing.ButtonEditPainter(),
            /* designTimeVisible:                */ true,
            /* image:                            */ null,
            /* accessibleType:                   */ typeof(    DevExpress.Accessibility.PopupEditAccessible )));
        }

        public                 AutoCompleteRepositoryItem()
        {
            // Registration is skipped when the editor type is already in the registry.
            RegisterEditorType();
            this.items          = new BindingList<string>();
            this.items.ListChanged
                               += Items_ListChanged;
            // Items_ListChanged reads Trie without a null check, so the trie must exist before any
            // change to the list.
            trie                = new TrieNode();
            // DisableTextEditor stops the user typing into the box; BeginInit may switch this back
            // to Standard.
            this.TextEditStyle  = TextEditStyles.DisableTextEditor;
            this.ShowPopupCloseButton = false;
            this.ShowPopupShadow = false;
            PopupSizeable       = false;
        }

        public    override     void Assign(DevExpress.XtraEditors.Repository.RepositoryItem item)
        {
            // BeginUpdate and EndUpdate batch the change notifications raised while properties are
            // copied; the finally block ensures EndUpdate runs even if base.Assign throws.
            BeginUpdate();
            try 
            {
                base.Assign(item);
                if(item is AutoCompleteRepositoryItem repositoryItem)
                {
                    this. TextEditStyle 
                                                   = repositoryItem.TextEditStyle;
                    this.items                     = repositoryItem.items        ;
                    // Removing before adding leaves exactly one subscription, even when this item
                    // already listens to the source list.
                    this.items.ListChanged 
                                                  -= Items_ListChanged;
                    this.items.ListChanged
                                                  += Items_ListChanged;
                    this.noItemsFoundText          = repositoryItem.noItemsFoundText;
                    // Taking the source's trie keeps it in step with the copied list without a
                    // rebuild.
                    this.trie                      = repositoryItem.Trie;
                }
            } 
            finally 
            {
                EndUpdate      ();
            }
        }

        private TrieNode?                                            trie;
        internal TrieNode?                                           Trie
        {
            get => trie;
            private set 
            {
                trie                                                 = value;
            }
        }

        public override void  BeginInit        ()
        {
            base                                            .BeginInit         ();
            // When the item has no buttons yet, it switches to an editable text box and adds a
            // single combo drop-down button.
            if (this.Buttons.Count                         == 0)
            {
                this.TextEditStyle                                 = TextEditStyles.Standard;
                if (this.Buttons.Count                    == 0)
                    this.Buttons   .Add(new EditorButton(ButtonPredefines.Combo));
            }
        }

        public void AddWords(IEnumerable<string> items)
        {
            // With events off, Clear and each Add raise no ListChanged. For three words the trie
            // is rebuilt once, not four times.
            Items               .RaiseListChangedEvents = false;
            Items               .Clear      ();
            items               .ForEach(Items.Add);
            // Turning events back on raises no event by itself, so the explicit rebuild below is
            // needed.
            Items               .RaiseListChangedEvents = true;
            ProcessBindingChange();
        }

        /// <summary>
        /// Compile the Trie of names
        /// </summary>
        private void ProcessBindingChange()
        {
            // Clears the trie and re-adds every word, so afterwards it holds exactly the current
            // list; a duplicate word is passed to AddWord once per occurrence.
            Trie                                                   .Clear();
            this.items                                             .ForEach(
                                                                    Trie.AddWord);
        }

        void Items_ListChanged(object                        sender, 
                                      ListChangedEventArgs      e)
        {
            // Every kind of list change, whether an add, a remove or an item change, triggers a
            // full rebuild, so each rebuild costs time in proportion to the list's size.
            ProcessBindingChange                                            ();
        }
    }
}
