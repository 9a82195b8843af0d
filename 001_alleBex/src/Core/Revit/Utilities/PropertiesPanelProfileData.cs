/*
 * Serializable profile row holding one panel's enable flag, caption, order and display filters,
 * plus a change tracker that checks the row. The constructor creates the tracker with Validate as
 * its callback, and the field is excluded from serialization. Validate returns null when the row
 * is acceptable, or a formatted message naming the offending column's caption.
 */
using System;
using alleBex.Core.Revit.UI;
using alleBex.Revit.Fabrication.Addin.Properties;

namespace alleBex.Core.Revit.Utilities
{
	[Serializable]
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
	public class PropertiesPanelProfileData : ProfileDataBase
	{
		[NonSerialized]
		private readonly ChangeTracker _statusInfo;

		public PropertiesPanelProfileData()
		{
			_statusInfo = new ChangeTracker(true, Validate);
		}

		public string ProfileName { get; set; }

		public bool IsEnabledOnPanel1 { get; set; }
		public string DisplayTextOnPanel1 { get; set; }
		public int OrderOnPanel1 { get; set; }
		public bool ShowOnlyCommonValuesPanel1 { get; set; }
		public bool HideEmptyValuesPanel1 { get; set; }
		public ChangeTracker StatusInfo => _statusInfo;

		private string Validate()
		{
			if (IsEnabledOnPanel1)
			{
				// Disabled rows are never checked. The order check runs first, so a row with an
				// order of 4 or less and empty text reports the order error. For example, 4 fails
				// and 5 passes.
				if (OrderOnPanel1 <= 4)
				{
					return string.Format(Resources.PropertiesPanel_OrderInvalid_Format,
						GridColumnHelpers.ResolveColumnCaption<PropertiesPanelProfileData, int>(this, i => i.OrderOnPanel1));
				}
				if (string.IsNullOrWhiteSpace(DisplayTextOnPanel1))
				{
					return string.Format(Resources.PropertiesPanel_DisplayTextRequired_Format,
						GridColumnHelpers.ResolveColumnCaption<PropertiesPanelProfileData, string>(this, i => i.DisplayTextOnPanel1));
				}
			}

			return null;
		}
	}
}
