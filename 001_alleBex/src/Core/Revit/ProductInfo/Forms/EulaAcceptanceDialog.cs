/*
 * Shows the product's EULA as a PDF in a modal dialog and records, per Revit version, that the
 * user accepted it. EnsureEulaAccepted finds the stored acceptance for the current version through
 * FindStoredAcceptance and compares its AcceptanceKey with the EulaHash property. It then shows
 * the dialog. On acceptance it writes EulaHash into a new or existing EulaAcceptance entry held in
 * the global user settings. EulaAcceptance is the serializable record kept in those settings.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraPdfViewer;
using alleBex.Core.Revit.UI.DevExpressExtensions;
using alleBex.Core.Revit.UI.WinForms;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

namespace alleBex.Core.Revit.ProductInfo.Forms
{
    /// <summary>
    /// Instances are built only by EnsureEulaAccepted, because the parameterless constructor is
    /// private.
    /// </summary>
    internal sealed class EulaAcceptanceDialog : ValidatableForm
    {
        /// <remarks>
        /// Required designer variable.
        /// </remarks>
        private System.ComponentModel.IContainer components;
        private PdfViewer EulaPdfViewer;
        private UI.ConfigurationFormAction ConfigurationFormAction;
        private LabelControl FileLocationLabelControl;
        private LabelControl EulaAcceptedLabelControl;
        private DevExpress.XtraEditors.GroupControl EulaTermsGroupControl;

        /// <summary>
        /// Blocks access to default constructor
        /// </summary>
        private EulaAcceptanceDialog()
        {
            InitializeComponent();

            // The title is the product name, a resource separator and the designer's title, joined
            // in that order.
            Text = string.Concat(ColorizerSettingsKey.ProductName, StringResource.ReadString(1962), Text);

            var eulaFileName = Path.Combine(ColorizerSettingsKey.EulaFolder, StringResource.ReadString(2007), StringResource.ReadString(170242), StringResource.ReadString(170259));
            // The file's absence is thrown here as an exception. EnsureEulaAccepted catches it,
            // shows the message and returns false.
            if (!File.Exists(eulaFileName))
            {
                throw new Exception($"{MethodBase.GetCurrentMethod().Name}: The script only works " +
                                    $"when the file {eulaFileName} is present.");
            }

            // Configure PDF viewer.
            EulaPdfViewer.LoadDocument(eulaFileName);
            EulaPdfViewer.ZoomMode = PdfZoomMode.ActualSize;

            var labelControl = FileLocationLabelControl;
            // Appends the resolved EULA path to the label's designer text, so the user can see
            // which file is shown.
            labelControl.Text = string.Concat(labelControl.Text, StringResource.ReadString(1962), eulaFileName);
        }

        /// <summary>
        /// Use this public method to show the dialog.
        /// </summary>
        /// <returns>True if the EULA was accepted and false otherwise</returns>
        public static bool EnsureEulaAccepted(bool isModifiedEula = false)
        {
            // Returns null when no entry exists for the current Revit version, so currentEulaHash
            // is then null and hashMatches is false.
            var eulaAcceptance = FindStoredAcceptance();
            string currentEulaHash = eulaAcceptance?.AcceptanceKey;
            bool hashMatches = currentEulaHash == EulaHash;

            // For a modified EULA that already carries a matching key, the dialog is skipped
            // entirely.
            if (isModifiedEula && hashMatches)
            {
                return true;
            }
            try
            {
                using (var form = new EulaAcceptanceDialog())
                {
                    // The "already accepted" label appears only when the stored key equals the
                    // freshly computed hash.
                    form.EulaAcceptedLabelControl.Visible = hashMatches;

                    // Setup choice between accept or cancel the software.
                    if (isModifiedEula)
                    {
                        form.ConfigurationFormAction.Visible = true;
                    }
                    else
                    {
                        // Only the normal flow relabels the buttons. The modified flow keeps the
                        // designer's button texts.
                        form.ConfigurationFormAction.OKButtonText = Strings.GenericTrailer_EULA_AcceptedYesButton;
                        form.ConfigurationFormAction.CancelButtonText = Strings.GenericTrailer_EULA_DisplayFormCancelButton;
                    }

                    ControlExtensions.InitializeForm(form, new EulaCommand(), true);

                    // Check for result and throw exception if user didn't accept EULA.
                    if (form.ShowDialog(ColorizerSettingsKey.RevitWindow) != DialogResult.OK && !hashMatches)
                    {
                        throw new Exception(string.Format(Strings.GenericTrailer_EULA_TermsDeclaration, ColorizerSettingsKey.ProductName));
                    }
                }

                // The modified flow never writes to the settings. Only the normal flow creates or
                // updates the entry.
                if (!isModifiedEula)
                {
                    // When no entry exists for this version, a new one is appended through Union.
                    // The array is then replaced as a whole.
                    if (FindStoredAcceptance() == null)
                    {
                        var gus = GlobalUserSettingsDataBase.Get();
                        var userAcceptances = gus.EulaAcceptances;
                        var currentAcceptance = new EulaAcceptance();
                        currentAcceptance.Version = RevitExtensions.CurrentVersion;
                        gus.EulaAcceptances = userAcceptances.Union(currentAcceptance.Yield()).ToArray();
                    }
                    // The entry is looked up again rather than using currentAcceptance, because it
                    // may have existed before this call.
                    FindStoredAcceptance().AcceptanceKey = EulaHash;
                }
                
                // The EULA was accepted and true is returned.
                return true;
            }
            catch (Exception ex)
            {
                // Covers the missing EULA file, a declined dialog, and any other failure in
                // showing or storing. Each of these ends in a false result.
                Dialogs.ShowError(ex.Message, StringHolder.Text);
            }
            // The EULA was not accepted.
            return false;
        }

        #region Properties
        
        /// <summary>
        /// A settings-independent key derived from five product values and the current Revit
        /// version. The joined values are normalized, transformed with a seed, hashed, and then
        /// reshaped in a loop whose length depends on the digits they contain.
        /// </summary>
        private static string EulaHash
        {
            get
            {
                var separator = StringResource.ReadString(169872);
                var parts = new string[5];
                parts[0] = SingletonHolder11711.Value;
                parts[1] = RevitExtensions.CurrentVersion;
                parts[2] = Holder0253.Value;
                parts[3] = HashPartHolder.Value;
                parts[4] = SingletonHolder942.Value;
                var info = Holder742.Normalize(string.Join(separator, parts));

                // Hash the product information.
                var seed = StringResource.ReadString(169879);
                var kb = StringExtensions.Transform(StringExtensions.ComputeHash(StringExtensions.Transform(info, seed, seed)), "", "");
                var bytes = info.Where(char.IsDigit).Select(c => c.ToString());
                // Adds the decimal digits of the normalized info. For example, the digits "1" and
                // "2" give a sum of 3.
                int sum = bytes.Sum(int.Parse);

                // The following loop further modifies the hashed string so only specific characters are returned.
                for (int i = 0; i < sum * 34; i += 34)
                {
                    if (i % 76 == 0)
                        kb = StringExtensions.ComputeHash(kb);

                    // Each pass replaces kb with a transform of a fixed slice of itself. The seed
                    // slice starts at i modulo the seed length, so it moves through the seed from
                    // pass to pass.
                    kb = StringExtensions.Transform(
                        kb.Substring(ResourceData.ReadInt32(34516), ResourceData.ReadInt32(34520)),
                        seed.Substring(i % seed.Length, ResourceData.ReadInt32(34524)),
                        seed.Substring(ResourceData.ReadInt32(34528), ResourceData.ReadInt32(34532)));
                }

                // The final key is AES-encrypted with a key that is itself the seed encrypted with
                // the seed.
                return StringExtensions.EncryptAes(kb, StringExtensions.EncryptAes(seed, seed, StringHolder.Text), StringHolder.Text);
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Form Designer

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EulaAcceptanceDialog));
            EulaPdfViewer = new DevExpress.XtraPdfViewer.PdfViewer();
            ConfigurationFormAction = new alleBex.Core.Revit.UI.ConfigurationFormAction();
            FileLocationLabelControl = new DevExpress.XtraEditors.LabelControl();
            EulaAcceptedLabelControl = new DevExpress.XtraEditors.LabelControl();
            EulaTermsGroupControl = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)EulaTermsGroupControl).BeginInit();
            EulaTermsGroupControl.SuspendLayout();
            SuspendLayout();
            // 
            // EulaPdfViewer
            // 
            resources.ApplyResources(EulaPdfViewer, "EulaPdfViewer");
            EulaPdfViewer.Name = "EulaPdfViewer";
            // 
            // ConfigurationFormAction
            // 
            resources.ApplyResources(ConfigurationFormAction, "ConfigurationFormAction");
            ConfigurationFormAction.ApplyButtonVisible = false;
            ConfigurationFormAction.Visible = true;
            ConfigurationFormAction.TakeOwnershipVisible = false;
            ConfigurationFormAction.Name = "ConfigurationFormAction";
            ConfigurationFormAction.CancelButtonVisible = true;
            // 
            // FileLocationLabelControl
            // 
            resources.ApplyResources(FileLocationLabelControl, "FileLocationLabelControl");
            FileLocationLabelControl.Appearance.Font = (Font)resources.GetObject("FileLocationLabelControl.Appearance.Font");
            FileLocationLabelControl.Appearance.Options.UseFont = true;
            FileLocationLabelControl.Name = "FileLocationLabelControl";
            // 
            // EulaAcceptedLabelControl
            // 
            resources.ApplyResources(EulaAcceptedLabelControl, "EulaAcceptedLabelControl");
            EulaAcceptedLabelControl.Appearance.Options.UseTextOptions = true;
            EulaAcceptedLabelControl.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            EulaAcceptedLabelControl.Name = "EulaAcceptedLabelControl";
            // 
            // EulaTermsGroupControl
            // 
            resources.ApplyResources(EulaTermsGroupControl, "EulaTermsGroupControl");
            EulaTermsGroupControl.Controls.Add(EulaPdfViewer);
            EulaTermsGroupControl.Name = "EulaTermsGroupControl";
            // 
            // EulaAcceptanceDialog
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            Controls.Add(EulaTermsGroupControl);
            Controls.Add(EulaAcceptedLabelControl);
            Controls.Add(FileLocationLabelControl);
            Controls.Add(ConfigurationFormAction);
            Name = "EulaAcceptanceDialog";
            ((System.ComponentModel.ISupportInitialize)EulaTermsGroupControl).EndInit();
            EulaTermsGroupControl.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion Form Designer

        /// <summary>
        /// Matches on exact Version equality and returns the first hit, or null when none exists.
        /// </summary>
        internal static EulaAcceptance FindStoredAcceptance()
        {
            var acceptances = GlobalUserSettingsDataBase.Get().EulaAcceptances;
            return acceptances.FirstOrDefault(a => a.Version == RevitExtensions.CurrentVersion);
        }
        #endregion Methods
    }


    #region EULA Config File Specification

    /// <summary>
    /// The XML form of one per-version acceptance stored in the global user settings.
    /// </summary>
    [Serializable]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class EulaAcceptance
    {
        public EulaAcceptance() { }

        /// <summary>
        /// Catch all XML elements in the unmodified library that do not match an explicit class representation
        /// </summary>
        [System.Xml.Serialization.XmlAnyElement]
        public System.Xml.XmlElement[] UnmappedElements { get; set; }

        public string Version { get; set; }
        /// <summary>
        /// Holds the EulaHash value at the time of acceptance. A later mismatch makes
        /// EnsureEulaAccepted treat the EULA as not accepted.
        /// </summary>
        public string AcceptanceKey { get; set; }
    }

    #endregion EULA Config File Specification
}
