/*
 * Tallies a selection of Revit elements into hanger points and carried weight, shows the counts
 * and the average weight per hanger point, and lets the user scale that average before returning
 * it. ShowAndCollect builds the dialog, runs UpdateValues (which calls TryTallyPointLoads and
 * fills the read-only fields), and shows the form only if the tally succeeded. Edits to the
 * adjustment field recompute the adjusted average through UpdateAdjustedAverage. The weight
 * parameter used for the tally comes from the settings stored in the active document.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Talnelia.Autodesk.Revit.PublicDefinitions;
using Autodesk.Revit.DB;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using alleBex.Core.Library;
using alleBex.Core.Library.Electrical;
using alleBex.Core.Library.Forms;
using alleBex.Core.Load_Estimation.Library;
using alleBex.Core.Revit.DoctorApplication.Library;
using alleBex.Core.Revit.Library.Electrical;
using alleBex.Core.Revit.Library.LinkedPipe;
using alleBex.Core.Revit.Library.LinkedPipe.Electrical;
using alleBex.Core.Revit.Library.LinkedPipe.HVAC;
using alleBex.Core.Revit.Library.LinkedPipe.Plumbing;
using alleBex.Core.Revit.Library.Mechanical;
using alleBex.Core.Revit.Library.Mechanical.HVAC;
using alleBex.Core.Revit.Library.Mechanical.Plumbing;
using alleBex.Core.Revit.Library.Plumbing;
using alleBex.Core.Revit.NumberingRuleManagerApplication.Library;
using alleBex.Core.Revit.RoutingAssistanceApplication.Library;
using alleBex.Core.Revit.Schedule__Tagging.Library;
using alleBex.Core.Revit.UI;

namespace alleBex.Core.Revit.HangerPlacement.Forms
{
	internal sealed class HangerPointLoadDialog : ValidatableForm
	{
		private IContainer components;
		private ConfigurationFormAction ConfigurationFormAction;
		private LabelControl ElementsWithWeightLabel;
		private LabelControl ElementsWithoutWeightLabel;
		private LabelControl SelectedPointsLabel;
		private LabelControl AverageWeightLabel;
		private LabelControl AdditionalAdjustmentLabel;
		private TextEdit AdditionalAdjustmentValueTextEdit;
		private LabelControl ImportantMessageLabel;
		private TextEdit AverageWeightValueTextEdit;
		private TextEdit AdjustedAverageValueTextEdit;
		public LabelControl AdjustedAverageLabel;
		private TextEdit ElementsWithWeightTextEdit;
		private TextEdit ElementsWithoutWeightTextEdit;
		private TextEdit SelectedPointsTextEdit;

		/// <summary>
		/// Elements must be set before anything calls UpdateValues. The adjustment starts at 0.0,
		/// so the adjusted average equals the plain average until the user edits it. The handler is
		/// attached after that first assignment so it does not run while the average field is still
		/// empty.
		/// </summary>
		private HangerPointLoadDialog(IEnumerable<Element> elements)
		{
			Elements = elements;
			InitializeComponent();
			ControlExtensions.ApplyUnitFormat(AverageWeightValueTextEdit.Properties, DocumentProvider.ActiveDocument, FrostFerry.Invoke());
			ControlExtensions.ApplyUnitFormat(AdjustedAverageValueTextEdit.Properties, DocumentProvider.ActiveDocument, FrostFerry.Invoke());
			AdditionalAdjustmentValueTextEdit.EditValue = 0.0;
			AdditionalAdjustmentValueTextEdit.Properties.Mask.MaskType = MaskType.Numeric;
			AdditionalAdjustmentValueTextEdit.Properties.Mask.EditMask = StringResource.ReadString(196683);
			AdditionalAdjustmentValueTextEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
			AdditionalAdjustmentValueTextEdit.EditValueChanged += AdditionalAdjustmentValueTextEdit_EditValueChanged;
		}

		/// <summary>
		/// Returns false with null hangers and a zero weight when the tally fails or the user does
		/// not confirm. Otherwise it returns the hangers found and the adjusted average. The dialog
		/// is disposed in every case.
		/// </summary>
		internal static bool ShowAndCollect(IEnumerable<Element> elements, out Element[] hangers, out double averageWeight)
		{
			var formData = new EstimatePointLoadsCommand();
			var dialog = new HangerPointLoadDialog(elements);
			try
			{
				dialog.Text = formData.CommandName;
				ControlExtensions.InitializeForm(dialog, formData, true);
				// Short-circuit: when the tally fails, its error has already been shown and the
				// dialog is never opened.
				if (!dialog.UpdateValues() || dialog.ShowDialog(DocumentProvider.OwnerWindow) != DialogResult.OK)
				{
					averageWeight = 0.0;
					hangers = null;
					return false;
				}

				hangers = dialog.Hangers;
				// This field always holds a double here, because UpdateValues sets it before the
				// dialog opens.
				averageWeight = (double)dialog.AdjustedAverageValueTextEdit.EditValue;
				return true;
			}
			finally
			{
				if (dialog != null)
				{
					dialog.Dispose();
				}
			}
		}

		private IEnumerable<Element> Elements { get; }

		private Element[] Hangers { get; set; }

		public override bool IsEnabled => false;

		/// <summary>
		/// On failure, the fields and Hangers keep their earlier values. Both average fields are
		/// written before the recompute, so an adjustment the user has already entered is applied
		/// again to the new average.
		/// </summary>
		private bool UpdateValues()
		{
			if (!TryTallyPointLoads(Elements, out var elementWithPointLoadCount, out var elementWithoutPointLoadCount, out var foundHangers, out var totalPointLoadCount, out var avgWeight))
			{
				return false;
			}

			Hangers = foundHangers;
			ElementsWithWeightTextEdit.Text = elementWithPointLoadCount.ToString();
			ElementsWithoutWeightTextEdit.Text = elementWithoutPointLoadCount.ToString();
			SelectedPointsTextEdit.Text = totalPointLoadCount.ToString();
			AverageWeightValueTextEdit.EditValue = avgWeight;
			AdjustedAverageValueTextEdit.EditValue = avgWeight;
			UpdateAdjustedAverage();
			return true;
		}

		/// <summary>
		/// The adjustment is a fraction added to 1. For example, an average of 50 with an
		/// adjustment of 0.1 gives 1.1 × 50 = 55, and an adjustment of -0.2 gives 40.
		/// </summary>
		private void UpdateAdjustedAverage()
		{
			AdjustedAverageValueTextEdit.EditValue = (1.0 + Convert.ToDouble(AdditionalAdjustmentValueTextEdit.EditValue)) * (double)AverageWeightValueTextEdit.EditValue;
		}

		public override DialogResult ShowConfigurationDialog()
		{
			return RevitConfigurationExtensions.ShowConfigurationForm<EstimatePointLoadsSettingsData>(DocumentProvider.ActiveDocument);
		}

		/// <summary>
		/// Reruns the tally. A failure only shows the error and leaves the displayed values
		/// unchanged.
		/// </summary>
		public override void LoadData()
		{
			UpdateValues();
		}

		/// <summary>
		/// The loop tests only i = 1, 5 and 9. The first match gives one point, plus one more when
		/// the boolean instance parameter is true, so a hanger counts 1 or 2 points. With no match
		/// it returns false and 0.
		/// </summary>
		private static bool TryGetHangerPointCount(FamilyInstance hanger, out int pointCount)
		{
			pointCount = 0;
			for (var i = 1; i <= 9; i += 4)
			{
				if (HangerApplication.HasHangerPrefix(hanger, i))
				{
					pointCount = 1 + (RevitExtensions2.GetParameterValueOrDefault<bool>(hanger, StringResource.ReadString(180149), false, ParameterScope.Instance) ? 1 : 0);
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Assemblies are expanded into their members, and duplicates are removed by Id, so an
		/// element selected both directly and through its assembly counts once. Fabrication hangers
		/// add their rod count as points and family-instance hangers add their prefix-based count.
		/// Every other element adds weight.
		/// </summary>
		private static bool TryTallyPointLoads(IEnumerable<Element> elements, out int elementWithPointLoadCount, out int elementWithoutPointLoadCount, out Element[] hangers, out int totalPointLoadCount, out double avgWeight)
		{
			elementWithPointLoadCount = 0;
			elementWithoutPointLoadCount = 0;
			hangers = null;
			totalPointLoadCount = 0;
			avgWeight = 0.0;

			var selectedHangers = new List<Element>();
			var totalWeightValue = 0.0;
			var elementCountWithWeightTally = 0;
			var elementCountWithoutWeightTally = 0;
			var hangerPointsCountTally = 0;

			var usageSettings = RevitConfigurationExtensions.LoadConfiguration<EstimatePointLoadsSettingsData>(DocumentProvider.ActiveDocument);
			// Uses the default weight parameter or the user-named one, depending on the settings.
			var tallyParameterName = usageSettings.UseDefaultWeightParameter ? StringResource.ReadString(66151) : usageSettings.WeightParameterName;
			foreach (var element in SequenceIterators.DistinctBy<Element, ElementId>(elements.SelectMany<Element, Element>(x => x is AssemblyInstance assembly ? RevitExtensions2.GetAssemblyMembers(assembly) : EnumerableExtensions.Yield<Element>(x)), x => x.Id))
			{
				var fabricationPart = element as FabricationPart;
				if (fabricationPart != null)
				{
					if (fabricationPart.IsAHanger())
					{
						AddHanger(element, fabricationPart.GetRodInfo().RodCount);
					}
					else if (!usageSettings.UseDefaultWeightParameter)
					{
						// An integer-typed custom weight parameter aborts the whole tally, leaving
						// every out value at its default.
						if (RevitExtensions2.TryGetParameter(element, tallyParameterName, out var fabricationTallyParameter, ParameterScope.Any) && ComparisonHelperB.AreEqual(RevitExtensions2.GetDataType(fabricationTallyParameter), ItemComparerType.Integer))
						{
							Dialogs.ShowError(Lahar.Invoke(ServiceHolder792.Invoke(), tallyParameterName), StringHolder.Text);
							return false;
						}

						AddWeight(RevitExtensions2.GetParameterValueOrDefault(element, tallyParameterName, 0.0, ParameterScope.Any));
					}
					else
					{
						// With the default setting, fabrication parts use this computed weight
						// instead of reading a parameter.
						AddWeight(SingletonHolder0224.Invoke(fabricationPart));
					}

					// Keeps fabrication parts out of the family-instance and plain-weight paths
					// below.
					continue;
				}

				var hangerInstance = element as FamilyInstance;
				if (hangerInstance != null && TryGetHangerPointCount(hangerInstance, out var tally))
				{
					AddHanger(element, tally);
					continue;
				}

				if (!usageSettings.UseDefaultWeightParameter && RevitExtensions2.TryGetParameter(element, tallyParameterName, out var tallyParameters, ParameterScope.Any) && ComparisonHelperB.AreEqual(RevitExtensions2.GetDataType(tallyParameters), ItemComparerType.Integer))
				{
					Dialogs.ShowError(Lahar.Invoke(ServiceHolder792.Invoke(), tallyParameterName), StringHolder.Text);
					return false;
				}

				AddWeight(RevitExtensions2.GetParameterValueOrDefault(element, tallyParameterName, 0.0, ParameterScope.Any));
			}

			elementWithPointLoadCount = elementCountWithWeightTally;
			elementWithoutPointLoadCount = elementCountWithoutWeightTally;
			hangers = selectedHangers.ToArray();
			totalPointLoadCount = hangerPointsCountTally;
			// The average is per hanger point, not per element. For example, weights of 300 and
			// 100 carried by two hangers of 2 points each give 400 / 4 = 100. With no hanger
			// points the result is 0 even when weight was found.
			avgWeight = totalPointLoadCount != 0 ? totalWeightValue / totalPointLoadCount : 0.0;
			return true;

			// A missing parameter reads as 0.0, so the element lands in the without-weight count
			// just like an explicit zero.
			void AddWeight(double weight)
			{
				if (weight != 0.0)
				{
					totalWeightValue += weight;
					elementCountWithWeightTally++;
				}
				else
				{
					elementCountWithoutWeightTally++;
				}
			}

			// Hangers add points only. They never touch the weight totals or either element count.
			void AddHanger(Element hanger, int hangerPointCount)
			{
				hangerPointsCountTally += hangerPointCount;
				selectedHangers.Add(hanger);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: control names and texts come from resources. Every value box except the
		/// adjustment is read-only, so the adjustment is the only user input.
		/// </summary>
		private void InitializeComponent()
		{
			var componentResourceManager = new ComponentResourceManager(typeof(HangerPointLoadDialog));
			ConfigurationFormAction = new ConfigurationFormAction();
			ElementsWithWeightLabel = new LabelControl();
			ElementsWithoutWeightLabel = new LabelControl();
			SelectedPointsLabel = new LabelControl();
			AverageWeightLabel = new LabelControl();
			AdditionalAdjustmentLabel = new LabelControl();
			AdjustedAverageLabel = new LabelControl();
			AdditionalAdjustmentValueTextEdit = new TextEdit();
			ImportantMessageLabel = new LabelControl();
			AverageWeightValueTextEdit = new TextEdit();
			AdjustedAverageValueTextEdit = new TextEdit();
			ElementsWithWeightTextEdit = new TextEdit();
			ElementsWithoutWeightTextEdit = new TextEdit();
			SelectedPointsTextEdit = new TextEdit();
			((ISupportInitialize)AdditionalAdjustmentValueTextEdit.Properties).BeginInit();
			((ISupportInitialize)AverageWeightValueTextEdit.Properties).BeginInit();
			((ISupportInitialize)AdjustedAverageValueTextEdit.Properties).BeginInit();
			((ISupportInitialize)ElementsWithWeightTextEdit.Properties).BeginInit();
			((ISupportInitialize)ElementsWithoutWeightTextEdit.Properties).BeginInit();
			((ISupportInitialize)SelectedPointsTextEdit.Properties).BeginInit();
			SuspendLayout();
			componentResourceManager.ApplyResources(ConfigurationFormAction, StringResource.ReadString(19228));
			SingletonHolder0735.Invoke(ConfigurationFormAction, true);
			InstanceHolder024.Invoke(ConfigurationFormAction, true);
			Pier.Invoke(ConfigurationFormAction, true);
			ConfigurationFormAction.Name = StringResource.ReadString(19228);
			InstanceHolder0413.Invoke(ConfigurationFormAction, true);
			InstanceHolder06812.Invoke(ConfigurationFormAction, true);
			componentResourceManager.ApplyResources(ElementsWithWeightLabel, StringResource.ReadString(195920));
			ElementsWithWeightLabel.Name = StringResource.ReadString(195920);
			componentResourceManager.ApplyResources(ElementsWithoutWeightLabel, StringResource.ReadString(195967));
			ElementsWithoutWeightLabel.Name = StringResource.ReadString(195967);
			componentResourceManager.ApplyResources(SelectedPointsLabel, StringResource.ReadString(196020));
			SelectedPointsLabel.Name = StringResource.ReadString(196020);
			componentResourceManager.ApplyResources(AverageWeightLabel, StringResource.ReadString(196059));
			AverageWeightLabel.Name = StringResource.ReadString(196059);
			componentResourceManager.ApplyResources(AdditionalAdjustmentLabel, StringResource.ReadString(196096));
			AdditionalAdjustmentLabel.Name = StringResource.ReadString(196096);
			componentResourceManager.ApplyResources(AdjustedAverageLabel, StringResource.ReadString(196147));
			AdjustedAverageLabel.Name = StringResource.ReadString(196147);
			componentResourceManager.ApplyResources(AdditionalAdjustmentValueTextEdit, StringResource.ReadString(196188));
			AdditionalAdjustmentValueTextEdit.Name = StringResource.ReadString(196188);
			componentResourceManager.ApplyResources(ImportantMessageLabel, StringResource.ReadString(196255));
			ImportantMessageLabel.Appearance.Font = (System.Drawing.Font)componentResourceManager.GetObject(StringResource.ReadString(196298));
			ImportantMessageLabel.Appearance.ForeColor = System.Drawing.Color.Red;
			ImportantMessageLabel.Appearance.Options.UseFont = true;
			ImportantMessageLabel.Appearance.Options.UseForeColor = true;
			ImportantMessageLabel.Appearance.Options.UseTextOptions = true;
			ImportantMessageLabel.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
			ImportantMessageLabel.Name = StringResource.ReadString(196255);
			componentResourceManager.ApplyResources(AverageWeightValueTextEdit, StringResource.ReadString(196373));
			AverageWeightValueTextEdit.Name = StringResource.ReadString(196373);
			AverageWeightValueTextEdit.Properties.ReadOnly = true;
			componentResourceManager.ApplyResources(AdjustedAverageValueTextEdit, StringResource.ReadString(196426));
			AdjustedAverageValueTextEdit.Name = StringResource.ReadString(196426);
			AdjustedAverageValueTextEdit.Properties.ReadOnly = true;
			componentResourceManager.ApplyResources(ElementsWithWeightTextEdit, StringResource.ReadString(196483));
			ElementsWithWeightTextEdit.Name = StringResource.ReadString(196483);
			ElementsWithWeightTextEdit.Properties.ReadOnly = true;
			componentResourceManager.ApplyResources(ElementsWithoutWeightTextEdit, StringResource.ReadString(196536));
			ElementsWithoutWeightTextEdit.Name = StringResource.ReadString(196536);
			ElementsWithoutWeightTextEdit.Properties.ReadOnly = true;
			componentResourceManager.ApplyResources(SelectedPointsTextEdit, StringResource.ReadString(196595));
			SelectedPointsTextEdit.Name = StringResource.ReadString(196595);
			SelectedPointsTextEdit.Properties.ReadOnly = true;
			componentResourceManager.ApplyResources(this, StringResource.ReadString(19275));
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(SelectedPointsTextEdit);
			Controls.Add(ElementsWithoutWeightTextEdit);
			Controls.Add(ElementsWithWeightTextEdit);
			Controls.Add(AdjustedAverageValueTextEdit);
			Controls.Add(AverageWeightValueTextEdit);
			Controls.Add(ImportantMessageLabel);
			Controls.Add(AdditionalAdjustmentValueTextEdit);
			Controls.Add(AdjustedAverageLabel);
			Controls.Add(AdditionalAdjustmentLabel);
			Controls.Add(AverageWeightLabel);
			Controls.Add(SelectedPointsLabel);
			Controls.Add(ElementsWithoutWeightLabel);
			Controls.Add(ElementsWithWeightLabel);
			Controls.Add(ConfigurationFormAction);
			Name = StringResource.ReadString(196640);
			((ISupportInitialize)AdditionalAdjustmentValueTextEdit.Properties).EndInit();
			((ISupportInitialize)AverageWeightValueTextEdit.Properties).EndInit();
			((ISupportInitialize)AdjustedAverageValueTextEdit.Properties).EndInit();
			((ISupportInitialize)ElementsWithWeightTextEdit.Properties).EndInit();
			((ISupportInitialize)ElementsWithoutWeightTextEdit.Properties).EndInit();
			((ISupportInitialize)SelectedPointsTextEdit.Properties).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		/// <summary>
		/// Every change to the adjustment immediately refreshes the adjusted average.
		/// </summary>
		private void AdditionalAdjustmentValueTextEdit_EditValueChanged(object sender, EventArgs e)
		{
			UpdateAdjustedAverage();
		}
	}
}
