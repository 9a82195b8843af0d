/*
 * A dialog for viewing and changing the run-alignment spacing preferences. EditSpacingSettings
 * creates the dialog and fills its controls from the stored preferences, formatting lengths in the
 * active document's units, then shows it modally. When the close result matches the expected
 * value, it parses the controls back into the preferences object and writes that object into the
 * settings instance. SpacingSettingsDialog_FormClosing checks the same controls before an accepted
 * close and can keep the dialog open. Saving and checking both read lengths through
 * GetLengthValue, so both parse the text the same way.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using alleBex.Core.Revit;
using alleBex.Core.Revit.RunAlignment;
using alleBex.Core.Revit.Settings;
using alleBex.Core.Revit.UI;

namespace alleBex.Mechanical.Revit.RunAlignment.Forms
{
	internal sealed class SpacingSettingsDialog : ValidatableForm
	{
		private System.ComponentModel.IContainer components;

		private GroupControl RunSpacingGroupControl;
		private GroupControl CenterToCenterSpacingGroupControl;

		private TextEdit CenterToCenterSpacingTextEdit;

		private LabelControl CommonSpacingLabelControl;

		private CheckEdit CenterToCenterSpacingCheckEdit;

		private GroupControl EdgeToEdgeSpacingGroupControl;

		private LabelControl EdgeToEdgeRoundingLabelControl;

		private ComboBoxEdit EdgeToEdgeRoundingComboBoxEdit;

		private CheckEdit EdgeToEdgeSpacingCheckEdit;

		private LabelControl EdgeToEdgeGapLabelControl;

		private TextEdit EdgeToEdgeGapTextEdit;

		private ConfigurationFormAction ConfigurationFormAction;

		private CheckEdit UseInsulationCheckEdit;

		public SpacingSettingsDialog()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Returns one of two table-driven flags, depending on whether the modal result matched.
		/// The command supplies the title text and is also passed to DialogShowHelper.Prepare. The
		/// finally block disposes the dialog on every path, including the early return.
		/// </summary>
		public static bool EditSpacingSettings(ICommandInfo command)
		{
			SpacingSettingsDialog dialog = SpacingSettingsDialogFactory.InvokeDirect();
			try
			{
				MaximizeBoxSetter.Invoke(dialog, DimensionTable.GetInt32(52452) != 0);
				MinimizeBoxSetter.Invoke(dialog, DimensionTable.GetInt32(52456) != 0);
				// Uses the caption set up by the designer as the format and inserts the command
				// title into it.
				TextSetter.Invoke(dialog, StringFormatter.InvokeDirect(TextGetter.Invoke(dialog), command.Title));
				DialogShowHelper.Prepare((XtraForm)dialog, command, DimensionTable.GetInt32(52460) != 0);
				AlignmentAndSpacingPreferences preferences = PreferencesGetter.Invoke(SettingsInstanceGetter.InvokeDirect());
				TextEdit gapTextEdit = dialog.EdgeToEdgeGapTextEdit;
				string gapText;
				// If the stored gap equals a table value, the box is left blank instead of showing
				// a formatted length.
				if (EdgeToEdgeGapGetter.Invoke(preferences) != DimensionTable.GetDouble(52464))
				{
					gapText = RevitExtensions2.FormatLength(EdgeToEdgeGapGetter.Invoke(preferences), RevitContext.Document, UnitSpecs.Length, DimensionTable.GetInt32(52472) != 0);
				}
				else
				{
					gapText = "";
				}

				TextSetter.Invoke(gapTextEdit, gapText);
				TextSetter.Invoke(dialog.EdgeToEdgeRoundingComboBoxEdit, RevitExtensions2.FormatLength(EdgeToEdgeRoundingGetter.Invoke(preferences), RevitContext.Document, UnitSpecs.Length, DimensionTable.GetInt32(52476) != 0));
				TextSetter.Invoke(dialog.CenterToCenterSpacingTextEdit, RevitExtensions2.FormatLength(CenterToCenterSpacingGetter.Invoke(preferences), RevitContext.Document, UnitSpecs.Length, DimensionTable.GetInt32(52480) != 0));
				// Each spacing check box is checked only when the stored SpacingType, taken as an
				// integer, equals its own table value.
				CheckedSetter.Invoke(dialog.EdgeToEdgeSpacingCheckEdit, (int)SpacingTypeGetter.Invoke(preferences) == DimensionTable.GetInt32(52484));
				CheckedSetter.Invoke(dialog.CenterToCenterSpacingCheckEdit, (int)SpacingTypeGetter.Invoke(preferences) == DimensionTable.GetInt32(52488));
				CheckedSetter.Invoke(dialog.UseInsulationCheckEdit, UseInsulationGetter.Invoke(preferences));
				// On any other dialog result, this returns early and the preferences are neither
				// changed nor stored.
				if ((int)ShowDialogInvoker.Invoke(dialog, RevitContext.MainWindow) != DimensionTable.GetInt32(52492))
				{
					return DimensionTable.GetInt32(52496) != 0;
				}

				PreferenceFlagSetter.Invoke(preferences, DimensionTable.GetInt32(52500) != 0);
				SecondaryPreferenceFlagSetter.Invoke(preferences, DimensionTable.GetInt32(52504) != 0);
				// The spacing type is decided only by the edge-to-edge check box; the
				// center-to-center box is not read here.
				SpacingTypeSetter.Invoke(preferences, (SpacingType)(CheckedGetter.Invoke(dialog.EdgeToEdgeSpacingCheckEdit) ? DimensionTable.GetInt32(52512) : DimensionTable.GetInt32(52508)));
				// Values are parsed with GetLengthValue, the same call the closing check uses, so
				// the saved values are the ones that were checked.
				EdgeToEdgeGapSetter.Invoke(preferences, GetLengthValue(dialog.EdgeToEdgeGapTextEdit));
				EdgeToEdgeRoundingSetter.Invoke(preferences, GetLengthValue(dialog.EdgeToEdgeRoundingComboBoxEdit));
				CenterToCenterSpacingSetter.Invoke(preferences, GetLengthValue(dialog.CenterToCenterSpacingTextEdit));
				UseInsulationSetter.Invoke(preferences, CheckedGetter.Invoke(dialog.UseInsulationCheckEdit));
				// The edited preferences are stored only after an accepted close.
				PreferencesSetter.Invoke(SettingsInstanceGetter.InvokeDirect(), preferences);
				return DimensionTable.GetInt32(52516) != 0;
			}
			finally
			{
				if (dialog != null)
				{
					DialogDisposer.Invoke(dialog);
				}
			}
		}

		/// <summary>
		/// A fixed table value, cast to the enum, on every call.
		/// </summary>
		protected override SelectionConfigurationFeatures? SelectionFeatures => (SelectionConfigurationFeatures)DimensionTable.GetInt32(52520);

		/// <summary>
		/// Runs only when DialogResult equals a table value; any other close is allowed without
		/// checks. One message is collected for each field that fails.
		/// </summary>
		private void SpacingSettingsDialog_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			if ((int)DialogResultGetter.InvokeDirect(this) != DimensionTable.GetInt32(52524))
			{
				return;
			}

			List<string> errors = StringListFactory.InvokeDirect();
			// The gap and rounding are checked only when edge-to-edge spacing is selected. A gap
			// equal to its threshold fails because the test is <=. A rounding equal to its
			// threshold passes because the test is a strict <.
			if (CheckedGetter.Invoke(EdgeToEdgeSpacingCheckEdit))
			{
				if (GetLengthValue(EdgeToEdgeGapTextEdit) <= DimensionTable.GetDouble(52528))
				{
					ListAdder.Invoke(errors, StringFormatter.InvokeDirect(InvalidValueMessageGetter.InvokeDirect(), TextGetter.Invoke(EdgeToEdgeGapLabelControl)));
				}

				if (GetLengthValue(EdgeToEdgeRoundingComboBoxEdit) < DimensionTable.GetDouble(52536))
				{
					ListAdder.Invoke(errors, StringFormatter.InvokeDirect(InvalidRoundingMessageGetter.InvokeDirect(), TextGetter.Invoke(EdgeToEdgeRoundingLabelControl)));
				}
			}

			// The center-to-center value is checked only while its check box is ticked. Its
			// message names the common spacing label.
			if (CheckedGetter.Invoke(CenterToCenterSpacingCheckEdit) && GetLengthValue(CenterToCenterSpacingTextEdit) <= DimensionTable.GetDouble(52544))
			{
				ListAdder.Invoke(errors, StringFormatter.InvokeDirect(InvalidValueMessageGetter.InvokeDirect(), TextGetter.Invoke(CommonSpacingLabelControl)));
			}

			// All messages are joined with a separator from the resources and shown in one
			// warning. The close event's cancel flag is then set from a table value.
			if (errors.Any())
			{
				MessageHelper.ShowWarning(StringJoiner.Join(errors, ResourceStrings.Get(3454)), DialogOwnerHelper.Owner);
				CancelSetter.Invoke(e, DimensionTable.GetInt32(52552) != 0);
			}
		}

		/// <summary>
		/// Parses the control's current text as a length in the active document's units. It is the
		/// shared read path for saving and for validation.
		/// </summary>
		private static double GetLengthValue(System.Windows.Forms.Control control)
		{
			return RevitExtensions2.ParseLength(TextGetter.Invoke(control), RevitContext.Document, UnitSpecs.Length);
		}

		/// <summary>
		/// Disposes the designer container only when called with disposing set to true.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					DialogDisposer.Invoke(components);
				}
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates every control and starts init and suspends layout on each one. It then applies
		/// resources and names, nests the controls inside the group controls, and ends init and
		/// resumes layout in the same order. Each begin call must keep a matching end call.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = ResourceManagerFactory.InvokeDirect(TypeFromHandleInvoker.InvokeDirect(DialogTypeHandleGetter.Get()));
			RunSpacingGroupControl = GroupControlFactory.InvokeDirect();
			UseInsulationCheckEdit = CheckEditFactory.InvokeDirect();
			CenterToCenterSpacingGroupControl = GroupControlFactory.InvokeDirect();
			CenterToCenterSpacingTextEdit = TextEditFactory.InvokeDirect();
			CommonSpacingLabelControl = LabelControlFactory.InvokeDirect();
			CenterToCenterSpacingCheckEdit = CheckEditFactory.InvokeDirect();
			EdgeToEdgeSpacingGroupControl = GroupControlFactory.InvokeDirect();
			EdgeToEdgeRoundingLabelControl = LabelControlFactory.InvokeDirect();
			EdgeToEdgeRoundingComboBoxEdit = ComboBoxEditFactory.InvokeDirect();
			EdgeToEdgeSpacingCheckEdit = CheckEditFactory.InvokeDirect();
			EdgeToEdgeGapLabelControl = LabelControlFactory.InvokeDirect();
			EdgeToEdgeGapTextEdit = TextEditFactory.InvokeDirect();
			ConfigurationFormAction = ConfigurationFormActionFactory.InvokeDirect();
			BeginInitInvoker.Invoke(RunSpacingGroupControl);
			SuspendLayoutInvoker.Invoke(RunSpacingGroupControl);
			BeginInitInvoker.Invoke(CheckEditPropertiesGetter.Invoke(UseInsulationCheckEdit));
			BeginInitInvoker.Invoke(CenterToCenterSpacingGroupControl);
			SuspendLayoutInvoker.Invoke(CenterToCenterSpacingGroupControl);
			BeginInitInvoker.Invoke(TextEditPropertiesGetter.Invoke(CenterToCenterSpacingTextEdit));
			BeginInitInvoker.Invoke(CheckEditPropertiesGetter.Invoke(CenterToCenterSpacingCheckEdit));
			BeginInitInvoker.Invoke(EdgeToEdgeSpacingGroupControl);
			SuspendLayoutInvoker.Invoke(EdgeToEdgeSpacingGroupControl);
			BeginInitInvoker.Invoke(ComboBoxPropertiesGetter.Invoke(EdgeToEdgeRoundingComboBoxEdit));
			BeginInitInvoker.Invoke(CheckEditPropertiesGetter.Invoke(EdgeToEdgeSpacingCheckEdit));
			BeginInitInvoker.Invoke(TextEditPropertiesGetter.Invoke(EdgeToEdgeGapTextEdit));
			FormSuspendLayoutInvoker.InvokeDirect(this);
			ApplyResourcesInvoker.Invoke(resources, RunSpacingGroupControl, ResourceStrings.Get(253333));
			ControlAdder.Invoke(ControlsGetter.Invoke(RunSpacingGroupControl), UseInsulationCheckEdit);
			ControlAdder.Invoke(ControlsGetter.Invoke(RunSpacingGroupControl), CenterToCenterSpacingGroupControl);
			ControlAdder.Invoke(ControlsGetter.Invoke(RunSpacingGroupControl), EdgeToEdgeSpacingGroupControl);
			NameSetter.Invoke(RunSpacingGroupControl, ResourceStrings.Get(253333));
			ApplyResourcesInvoker.Invoke(resources, UseInsulationCheckEdit, ResourceStrings.Get(253378));
			NameSetter.Invoke(UseInsulationCheckEdit, ResourceStrings.Get(253378));
			CheckEditOptionSetter.Invoke(CheckEditPropertiesGetter.Invoke(UseInsulationCheckEdit), DimensionTable.GetInt32(52556) != 0);
			CaptionSetter.Invoke(CheckEditPropertiesGetter.Invoke(UseInsulationCheckEdit), ResourceStringGetter.Invoke(resources, ResourceStrings.Get(253423)));
			ApplyResourcesInvoker.Invoke(resources, CenterToCenterSpacingGroupControl, ResourceStrings.Get(253506));
			ControlAdder.Invoke(ControlsGetter.Invoke(CenterToCenterSpacingGroupControl), CenterToCenterSpacingTextEdit);
			ControlAdder.Invoke(ControlsGetter.Invoke(CenterToCenterSpacingGroupControl), CommonSpacingLabelControl);
			ControlAdder.Invoke(ControlsGetter.Invoke(CenterToCenterSpacingGroupControl), CenterToCenterSpacingCheckEdit);
			NameSetter.Invoke(CenterToCenterSpacingGroupControl, ResourceStrings.Get(253506));
			ApplyResourcesInvoker.Invoke(resources, CenterToCenterSpacingTextEdit, ResourceStrings.Get(253573));
			NameSetter.Invoke(CenterToCenterSpacingTextEdit, ResourceStrings.Get(253573));
			ApplyResourcesInvoker.Invoke(resources, CommonSpacingLabelControl, ResourceStrings.Get(253632));
			NameSetter.Invoke(CommonSpacingLabelControl, ResourceStrings.Get(253632));
			ApplyResourcesInvoker.Invoke(resources, CenterToCenterSpacingCheckEdit, ResourceStrings.Get(253683));
			NameSetter.Invoke(CenterToCenterSpacingCheckEdit, ResourceStrings.Get(253683));
			CheckEditOptionSetter.Invoke(CheckEditPropertiesGetter.Invoke(CenterToCenterSpacingCheckEdit), DimensionTable.GetInt32(52560) != 0);
			CaptionSetter.Invoke(CheckEditPropertiesGetter.Invoke(CenterToCenterSpacingCheckEdit), ResourceStringGetter.Invoke(resources, ResourceStrings.Get(253744)));
			CheckBoxStyleSetter.Invoke(CheckBoxOptionsGetter.Invoke(CheckEditPropertiesGetter.Invoke(CenterToCenterSpacingCheckEdit)), (DevExpress.XtraEditors.Controls.CheckBoxStyle)DimensionTable.GetInt32(52564));
			ApplyResourcesInvoker.Invoke(resources, EdgeToEdgeSpacingGroupControl, ResourceStrings.Get(253843));
			ControlAdder.Invoke(ControlsGetter.Invoke(EdgeToEdgeSpacingGroupControl), EdgeToEdgeRoundingLabelControl);
			ControlAdder.Invoke(ControlsGetter.Invoke(EdgeToEdgeSpacingGroupControl), EdgeToEdgeRoundingComboBoxEdit);
			ControlAdder.Invoke(ControlsGetter.Invoke(EdgeToEdgeSpacingGroupControl), EdgeToEdgeSpacingCheckEdit);
			ControlAdder.Invoke(ControlsGetter.Invoke(EdgeToEdgeSpacingGroupControl), EdgeToEdgeGapLabelControl);
			ControlAdder.Invoke(ControlsGetter.Invoke(EdgeToEdgeSpacingGroupControl), EdgeToEdgeGapTextEdit);
			NameSetter.Invoke(EdgeToEdgeSpacingGroupControl, ResourceStrings.Get(253843));
			ApplyResourcesInvoker.Invoke(resources, EdgeToEdgeRoundingLabelControl, ResourceStrings.Get(253902));
			NameSetter.Invoke(EdgeToEdgeRoundingLabelControl, ResourceStrings.Get(253902));
			ApplyResourcesInvoker.Invoke(resources, EdgeToEdgeRoundingComboBoxEdit, ResourceStrings.Get(253963));
			NameSetter.Invoke(EdgeToEdgeRoundingComboBoxEdit, ResourceStrings.Get(253963));
			DevExpress.XtraEditors.Controls.EditorButtonCollection buttons = ButtonsGetter.Invoke(ComboBoxPropertiesGetter.Invoke(EdgeToEdgeRoundingComboBoxEdit));
			DevExpress.XtraEditors.Controls.EditorButton[] buttonArray = EditorButtonArrayFactory.Create(DimensionTable.GetInt32(52568));
			buttonArray[DimensionTable.GetInt32(52572)] = EditorButtonFactory.InvokeDirect((DevExpress.XtraEditors.Controls.ButtonPredefines)ResourceObjectGetter.Invoke(resources, ResourceStrings.Get(254024)));
			AddRangeInvoker.Invoke(buttons, buttonArray);
			TextEditStyleSetter.Invoke(ComboBoxPropertiesGetter.Invoke(EdgeToEdgeRoundingComboBoxEdit), (DevExpress.XtraEditors.Controls.TextEditStyles)DimensionTable.GetInt32(52576));
			ApplyResourcesInvoker.Invoke(resources, EdgeToEdgeSpacingCheckEdit, ResourceStrings.Get(254123));
			NameSetter.Invoke(EdgeToEdgeSpacingCheckEdit, ResourceStrings.Get(254123));
			CheckEditOptionSetter.Invoke(CheckEditPropertiesGetter.Invoke(EdgeToEdgeSpacingCheckEdit), DimensionTable.GetInt32(52580) != 0);
			CaptionSetter.Invoke(CheckEditPropertiesGetter.Invoke(EdgeToEdgeSpacingCheckEdit), ResourceStringGetter.Invoke(resources, ResourceStrings.Get(254176)));
			CheckBoxStyleSetter.Invoke(CheckBoxOptionsGetter.Invoke(CheckEditPropertiesGetter.Invoke(EdgeToEdgeSpacingCheckEdit)), (DevExpress.XtraEditors.Controls.CheckBoxStyle)DimensionTable.GetInt32(52584));
			ApplyResourcesInvoker.Invoke(resources, EdgeToEdgeGapLabelControl, ResourceStrings.Get(254267));
			NameSetter.Invoke(EdgeToEdgeGapLabelControl, ResourceStrings.Get(254267));
			ToolTipControllerSetter.Invoke(EdgeToEdgeGapLabelControl, DefaultToolTipController);
			ApplyResourcesInvoker.Invoke(resources, EdgeToEdgeGapTextEdit, ResourceStrings.Get(254318));
			NameSetter.Invoke(EdgeToEdgeGapTextEdit, ResourceStrings.Get(254318));
			ToolTipControllerSetter.Invoke(EdgeToEdgeGapTextEdit, DefaultToolTipController);
			ApplyResourcesInvoker.Invoke(resources, ConfigurationFormAction, ResourceStrings.Get(18971));
			ActionFlagSetter.Invoke(ConfigurationFormAction, DimensionTable.GetInt32(52588) != 0);
			ActionSecondaryFlagSetter.Invoke(ConfigurationFormAction, DimensionTable.GetInt32(52592) != 0);
			NameSetter.Invoke(ConfigurationFormAction, ResourceStrings.Get(18971));
			ActionTertiaryFlagSetter.Invoke(ConfigurationFormAction, DimensionTable.GetInt32(52596) != 0);
			ApplyResourcesInvoker.Invoke(resources, this, ResourceStrings.Get(19018));
			AutoScaleModeSetter.InvokeDirect(this, (System.Windows.Forms.AutoScaleMode)DimensionTable.GetInt32(52600));
			ControlAdder.Invoke(ControlsGetter.InvokeDirect(this), ConfigurationFormAction);
			ControlAdder.Invoke(ControlsGetter.InvokeDirect(this), RunSpacingGroupControl);
			NameSetter.InvokeDirect(this, ResourceStrings.Get(254361));
			EndInitInvoker.Invoke(RunSpacingGroupControl);
			ResumeLayoutInvoker.Invoke(RunSpacingGroupControl, DimensionTable.GetInt32(52604) != 0);
			PerformLayoutInvoker.Invoke(RunSpacingGroupControl);
			EndInitInvoker.Invoke(CheckEditPropertiesGetter.Invoke(UseInsulationCheckEdit));
			EndInitInvoker.Invoke(CenterToCenterSpacingGroupControl);
			ResumeLayoutInvoker.Invoke(CenterToCenterSpacingGroupControl, DimensionTable.GetInt32(52608) != 0);
			PerformLayoutInvoker.Invoke(CenterToCenterSpacingGroupControl);
			EndInitInvoker.Invoke(TextEditPropertiesGetter.Invoke(CenterToCenterSpacingTextEdit));
			EndInitInvoker.Invoke(CheckEditPropertiesGetter.Invoke(CenterToCenterSpacingCheckEdit));
			EndInitInvoker.Invoke(EdgeToEdgeSpacingGroupControl);
			ResumeLayoutInvoker.Invoke(EdgeToEdgeSpacingGroupControl, DimensionTable.GetInt32(52612) != 0);
			PerformLayoutInvoker.Invoke(EdgeToEdgeSpacingGroupControl);
			EndInitInvoker.Invoke(ComboBoxPropertiesGetter.Invoke(EdgeToEdgeRoundingComboBoxEdit));
			EndInitInvoker.Invoke(CheckEditPropertiesGetter.Invoke(EdgeToEdgeSpacingCheckEdit));
			EndInitInvoker.Invoke(TextEditPropertiesGetter.Invoke(EdgeToEdgeGapTextEdit));
			FormResumeLayoutInvoker.InvokeDirect(this, DimensionTable.GetInt32(52616) != 0);
		}

		/// <summary>
		/// Shows the gap label's tooltip with no format arguments.
		/// </summary>
		private void SetEdgeToEdgeGapToolTip(DevExpress.XtraEditors.BaseControl control)
		{
			ControlExtensions.ShowToolTip(control, DefaultToolTipController, EdgeToEdgeGapLabelControl, System.Array.Empty<string>());
		}

		/// <summary>
		/// Builds an array of arguments whose entry is the edge-to-edge check box text, then shows
		/// the rounding label's tooltip with it.
		/// </summary>
		private void SetEdgeToEdgeRoundingToolTip(DevExpress.XtraEditors.BaseControl control)
		{
			DevExpress.XtraEditors.BaseControl target = control;
			DevExpress.Utils.ToolTipController toolTipController = DefaultToolTipController;
			DevExpress.XtraEditors.LabelControl label = EdgeToEdgeRoundingLabelControl;
			string[] arguments = StringArrayFactory.Create(DimensionTable.GetInt32(52620));
			arguments[DimensionTable.GetInt32(52624)] = TextGetter.Invoke(EdgeToEdgeSpacingCheckEdit);
			ControlExtensions.ShowToolTip(target, toolTipController, label, arguments);
		}

		/// <summary>
		/// Same pattern, passing the center-to-center check box text with the common spacing label.
		/// </summary>
		private void SetCenterToCenterSpacingToolTip(DevExpress.XtraEditors.BaseControl control)
		{
			DevExpress.XtraEditors.BaseControl target = control;
			DevExpress.Utils.ToolTipController toolTipController = DefaultToolTipController;
			DevExpress.XtraEditors.LabelControl label = CommonSpacingLabelControl;
			string[] arguments = StringArrayFactory.Create(DimensionTable.GetInt32(52628));
			arguments[DimensionTable.GetInt32(52632)] = TextGetter.Invoke(CenterToCenterSpacingCheckEdit);
			ControlExtensions.ShowToolTip(target, toolTipController, label, arguments);
		}

		/// <summary>
		/// Replaces the typed gap with the output of FormatLengthOrEmpty while validating, so the
		/// box shows that formatted form.
		/// </summary>
		private void EdgeToEdgeGapTextEdit_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			TextSetter.Invoke(EdgeToEdgeGapTextEdit, RevitExtensions2.FormatLengthOrEmpty(TextGetter.Invoke(EdgeToEdgeGapTextEdit), RevitContext.Document, UnitSpecs.Length, DimensionTable.GetInt32(52636) != 0));
		}

		/// <summary>
		/// Holds two static delegate fields and a shared Instance created by a factory.
		/// </summary>
		[System.Serializable]
		internal sealed class SpacingFormatters
		{
			public static System.Func<double, string> DistanceFormatter;

			public static System.Action<DevExpress.XtraEditors.CheckEdit> CheckEditUpdater;

			public static readonly SpacingSettingsDialog.SpacingFormatters Instance = SpacingFormattersFactory.InvokeDirect();

			public SpacingFormatters()
			{
			}

			internal string FormatValue(double value)
			{
				// Divides the value by a table factor before formatting it as a document length.
				return RevitExtensions2.FormatLength(value / DimensionTable.GetDouble(102676), RevitContext.Document, UnitSpecs.Length, DimensionTable.GetInt32(102684) != 0);
			}

			internal void ConfigureCheckEdit(DevExpress.XtraEditors.CheckEdit checkEdit)
			{
				// Forwards the check box to ControlExtensions.InvokeCheckChanged.
				ControlExtensions.InvokeCheckChanged(checkEdit);
			}
		}
	}
}
