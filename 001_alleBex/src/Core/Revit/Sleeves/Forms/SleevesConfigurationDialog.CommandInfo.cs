/*
 * Supplies the sleeves dialog's command title, help link and 16-pixel icon from a new
 * DialogResources object on each read, and releases designer components when disposed.
 */
using System;
using System.IO;

namespace alleBex.Core.Revit.Sleeves.Forms
{
	internal sealed partial class SleevesConfigurationDialog :

		ValidatableForm,

		IConfigurationProvider<SleevesConfigurationData>,

		ICommandInfo
	{
		#region Initialize Dialog

		public String Title => new DialogResources().SleevesConfigurationDialogTitle;

		public String HelpLink => new DialogResources().SleevesConfigurationDialogHelpLink;

		public Stream IconResource => new DialogResources().SleevesConfigurationDialogIcon16;

		protected override void Dispose(Boolean disposing)
		{
			if (disposing)
			{
				// Managed components are released only on explicit disposal, not on the finalizer
				// path.
				components?.Dispose();
			}

			base.Dispose(disposing);
		}

		#endregion
	}
}
