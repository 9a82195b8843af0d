using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using alleBex.Core.Revit.Forms;

namespace alleBex.Core.Revit.Framework.Forms
{    
    // The namespace alleBex.Core.Revit.Resources would otherwise hide the Resources of Core.Revit.Properties.
    using Resources = alleBex.Core.Revit.Properties.Resources;

    /// <summary>
    /// Dialog for editing the user defined PowerShell functions and viewing the read-only system functions.
    /// </summary>

    internal sealed partial class PowerShellGlobalFunctionsDialog : ValidatableForm, IConfigurationProvider<PowerShellConfigurationData>, ICommandInfo
    {
        #region Public Properties

        /// <summary>
        /// Get and set the configuration data.
        /// </summary>

        public PowerShellConfigurationData Configuration
        {
            get 
            {
                // A new object is built on every read, carrying only UserDefinedFunctions. Any
                // other values set through the setter are not read back.
                PowerShellConfigurationData powerShellConfiguration = new PowerShellConfigurationData 
                { 
                    UserDefinedFunctions = StringExtensions.FromDisplayScript(UserDefinedFunctionsMemoEdit.Text), 
                };

                return powerShellConfiguration; 
            }
            set 
            {
                // The script keeps its lines as the user typed them: PowerShell ends a statement
                // at a line break, so joining or re-wrapping lines would change the functions.
                UserDefinedFunctionsMemoEdit.Text = StringExtensions.ToDisplayScript(value.UserDefinedFunctions);  
            }
        }

        #endregion Public Properties


        #region Public Constructors

        /// <summary>
        /// Public Constructor
        /// </summary>

        public PowerShellGlobalFunctionsDialog() 
        {
            InitializeComponent();

            MemoEdit[] memoEdits = { UserDefinedFunctionsMemoEdit, SystemFunctionsMemoEdit }; 

            // Dark-mode scrolling is applied after InitializeComponent, since the memo controls do
            // not exist before it runs.
            memoEdits.ToList().ForEach((memoEedit) => ControlExtensions.ApplyTextStyle(memoEedit));

            // The system memo stays enabled so its text can still be scrolled and selected, while
            // ReadOnly from the designer blocks edits.
            SystemFunctionsMemoEdit.Enabled = true;
            
            SystemFunctionsMemoEdit.BackColor = System.Drawing.SystemColors.WindowFrame;

            FormClosed += PowerShellGlobalFunctionsDialog_FormClosed;
        }    

        #endregion Public Constructors


        #region Public Methods

        /// <summary>
        /// This ICommandInfo implementation.
        /// </summary>

        public string Title => Resources.PowerShellGlobalFunctionsTitle;

        /// <summary>
        /// This ICommandInfo implementation.
        /// </summary>

        public Stream IconResource => Properties.Resources.AddInConsole;

        /// <summary>
        /// This ICommandInfo implementation.
        /// </summary>

        public string HelpLink => Resources.VolveHelpPage;

        #endregion Public Methods


        #region Private Methods

        /// <summary>
        /// This method handles the FormClosed event.
        /// </summary>

        private void PowerShellGlobalFunctionsDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The script is saved on every close, however the dialog was dismissed, so a cancelled
            // edit is stored too.
            SettingsManager.SetValue(ColorizerSettingsKey.PowerShellConfigurationData, Configuration); 
        }

        #endregion Private Methods
    }
}
