/*
 * Revit external command that runs the spool pre-fab check and resolves a ValidatableForm. It
 * initialises the form with this command, passes it to SingletonHolder0667 with
 * ColorizerSettingsKey.Owner and clears the annotation builder cache. The three static members are
 * shared by every instance, and the class itself never assigns them.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using DevExpress.XtraEditors;
using alleBex.Core.Revit;
using System;
using System.IO;
using System.Windows.Forms;

namespace alleBex;

/// <summary>
/// With manual transaction mode, Revit opens no transaction around the command, so any model change
/// must start its own.
/// </summary>
[Regeneration(RegenerationOption.Manual)]
[Transaction(TransactionMode.Manual)]
internal sealed class SpoolManagerCommand : ExternalCommandBase
{
	private static string helpLinkUrl;

	private static Func<object> getSpoolManagerForm;

	private static Func<DialogResult> openSpoolConfiguration;

	protected override string ButtonText => ButtonTextStrings.Invoke();

	protected override string DisplayName => Holder0419.Invoke();

	internal static string HelpLinkUrl
	{
		get
		{
			return helpLinkUrl;
		}
		set
		{
			helpLinkUrl = value;
		}
	}

	public override string HelpUrl => Holder27.Invoke();

	public override Stream IconResource => ReflectionExtensions.OpenEmbeddedResource(IconResourceNames.Invoke(), StringResource.ReadString(207471));

	protected override Result FailureResult => (Result)ResourceData.ReadInt32(45772);

	internal static Func<object> GetSpoolManagerForm
	{
		get
		{
			return getSpoolManagerForm;
		}
		set
		{
			getSpoolManagerForm = value;
		}
	}

	internal static Func<DialogResult> OpenSpoolConfiguration
	{
		get
		{
			return openSpoolConfiguration;
		}
		set
		{
			openSpoolConfiguration = value;
		}
	}

	protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
	{
		Holiday.Invoke().Value = ResourceData.ReadInt32(45776) != 0;
		SpoolManagerBase.CheckPreFabAddedToSpool();
		ValidatableForm validatableForm = ValidatableFormCaster.CastToValidatableForm(FormResolver.Call(InstanceHolder1063.Invoke()));
		try
		{
			ControlExtensions.InitializeForm((XtraForm)validatableForm, this, ResourceData.ReadInt32(45780) != 0);
			SingletonHolder0667.Call(validatableForm, ColorizerSettingsKey.Owner);
			AnnotationBuilderBase.ClearCache();
			return (Result)ResourceData.ReadInt32(45784);
		}
		finally
		{
			// The finally block runs both on success and when initialisation throws. A resolved
			// form that is not null therefore always reaches InstanceHolder0177.
			if (validatableForm != null)
			{
				InstanceHolder0177.Call(validatableForm);
			}
		}
	}
}
