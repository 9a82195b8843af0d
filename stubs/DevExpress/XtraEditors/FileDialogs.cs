// A stand-in for DevExpress, written from this project's calls; DevExpress itself is not served.
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Base;

namespace DevExpress.XtraEditors.Base
{
    /// <summary>A dialog that shows a Windows Forms common dialog made from what is set on it.</summary>
    public abstract class XtraCommonDialog : Component
    {
        public string Title { get; set; } = string.Empty;

        public DialogResult ShowDialog() => ShowDialog(null);

        /// <summary>
        /// Shows the plain Windows Forms dialog built by CreateDialog, whereas the DevExpress
        /// dialogs draw their own skinned window; the chosen values are copied back only on OK.
        /// </summary>
        public DialogResult ShowDialog(IWin32Window owner)
        {
            using (CommonDialog dialog = CreateDialog())
            {
                DialogResult result = owner == null ? dialog.ShowDialog() : dialog.ShowDialog(owner);
                if (result == DialogResult.OK)
                {
                    TakeResult(dialog);
                }

                return result;
            }
        }

        /// <summary>The Windows Forms dialog, with the settings.</summary>
        private protected abstract CommonDialog CreateDialog();

        /// <summary>Takes what the user chose.</summary>
        private protected abstract void TakeResult(CommonDialog dialog);
    }
}

namespace DevExpress.XtraEditors
{
    /// <summary>What the open and save dialogs share.</summary>
    public abstract class FileDialogBase : XtraCommonDialog
    {
        public string FileName { get; set; } = string.Empty;

        public string[] FileNames { get; private set; } = new string[0];

        public string Filter { get; set; } = string.Empty;

        public int FilterIndex { get; set; } = 1;

        public string InitialDirectory { get; set; } = string.Empty;

        public bool RestoreDirectory { get; set; }

        public bool CheckPathExists { get; set; } = true;

        public bool CheckFileExists { get; set; }

        public string DefaultExt { get; set; } = string.Empty;

        private protected void Setup(FileDialog dialog)
        {
            dialog.Title = Title;
            dialog.FileName = FileName;
            dialog.Filter = Filter;
            dialog.FilterIndex = FilterIndex;
            dialog.InitialDirectory = InitialDirectory;
            dialog.RestoreDirectory = RestoreDirectory;
            dialog.CheckPathExists = CheckPathExists;
            dialog.CheckFileExists = CheckFileExists;
            dialog.DefaultExt = DefaultExt;
        }

        private protected override void TakeResult(CommonDialog dialog)
        {
            var fileDialog = (FileDialog)dialog;
            FileName = fileDialog.FileName;
            FileNames = fileDialog.FileNames;
            FilterIndex = fileDialog.FilterIndex;
        }
    }

    public class XtraOpenFileDialog : FileDialogBase
    {
        public bool Multiselect { get; set; }

        /// <summary>
        /// Stored only and never passed to the dialog in this stub; in DevExpress, true lists
        /// hidden files and folders.
        /// </summary>
        public bool ShowHiddenItems { get; set; }

        private protected override CommonDialog CreateDialog()
        {
            var dialog = new OpenFileDialog { Multiselect = Multiselect };
            Setup(dialog);
            return dialog;
        }
    }

    public class XtraSaveFileDialog : FileDialogBase
    {
        public bool CreatePrompt { get; set; }

        /// <summary>Whether an existing file must be confirmed (Default: it must).</summary>
        public DefaultBoolean OverwritePrompt { get; set; }

        private protected override CommonDialog CreateDialog()
        {
            var dialog = new SaveFileDialog { CreatePrompt = CreatePrompt, OverwritePrompt = OverwritePrompt != DefaultBoolean.False };
            Setup(dialog);
            return dialog;
        }
    }

    public class XtraFolderBrowserDialog : XtraCommonDialog
    {
        public string SelectedPath { get; set; } = string.Empty;

        public bool ShowNewFolderButton { get; set; } = true;

        /// <summary>The text shown above the folders (the title when it is empty).</summary>
        public string Description { get; set; } = string.Empty;

        private protected override CommonDialog CreateDialog() =>
            new FolderBrowserDialog { Description = string.IsNullOrEmpty(Description) ? Title : Description, SelectedPath = SelectedPath, ShowNewFolderButton = ShowNewFolderButton };

        private protected override void TakeResult(CommonDialog dialog) => SelectedPath = ((FolderBrowserDialog)dialog).SelectedPath;
    }
}
