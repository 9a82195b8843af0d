/*
 * Small closure classes that `ControlExtensions` builds so that event handlers and LINQ calls can
 * work on one captured form, control or collection held in a public field. The form classes run a
 * `ValidatableForm` through validation, the configuration dialog, configuration import and
 * reloading. The layout classes copy background colors to tabs and radio groups and change one
 * editor button through chained dynamic member reads. The plane classes fill name maps for
 * reference planes, and the check-edit classes keep a group of `CheckEdit` controls in step. Every
 * method reads its captured fields directly, so those fields must be assigned before the method is
 * called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTab;
using Microsoft.CSharp.RuntimeBinder;
using alleBex.Core.Revit;
using alleBex.Core.Revit.Settings;
using alleBex.Core.Revit.Settings.Forms;
using alleBex.Core.Revit.UI;

namespace alleBex
{
	internal static partial class ControlExtensions
	{
		private sealed class ToolbarState
		{
			public ValidatableForm Form;

			internal void ValidateAndClose()
			{
				string error = Form.GetValidationError();
				// Only a non-empty message blocks the configuration form. It is shown, and the
				// form reloaded, only after validation returns no error.
				bool flag = error != null && !string.IsNullOrEmpty(error);
				if (flag)
				{
					Dialogs.ShowError(error, StringHolder.Text);
					return;
				}
				// The form's lists and configuration are left as they were for any result other
				// than OK.
				DialogResult result = Form.ShowConfigurationDialog();
				bool flag2 = result == DialogResult.OK;
				// The form reads its lists and its configuration again only when the
				// configuration form was accepted.
				if (flag2)
				{
					Form.LoadData(); Form.LoadConfiguration();
				}
			}
		}

		private sealed class ValidationState
		{
			public ValidatableForm Form;

			/// <summary>
			/// Reloads in the same order as `ValidateAndClose` after an accepted dialog: lists
			/// first, then configuration.
			/// </summary>
			internal void RefreshForm()
			{
				Form.LoadData();
				Form.LoadConfiguration();
			}
		}

		private sealed class FormState2
		{
			public ValidatableForm Form;

			internal void ImportConfigurations()
			{
				// The selection dialog is skipped only when the file has a suitable configuration
				// and `UseDefaultConfigIfNoneFound` returns false.
				bool flag = !BatchableConfigurationManager.Instance.IsAnySuitableFoundInFile(Form.GetConfigType()) || Form.UseDefaultConfigIfNoneFound();
				if (flag)
				{
					// If the user selects no configuration, `Any` is false and the form is neither
					// applied nor reloaded.
					bool flag2 = ConfigurationExchangeDialog.ShowForSelection(Form, BatchableConfigurationsHolder.Configurations).Any<IBatchableConfiguration>();
					if (flag2)
					{
						Form.Apply();
						Form.LoadConfiguration();
					}
				}
			}
		}

		private sealed class ActionEventRelay
		{
			public Action Callback;

			/// <summary>
			/// Adapts a parameterless `Action` to the `EventHandler` signature, and ignores the
			/// sender and the event arguments.
			/// </summary>
			internal void RaiseCallback(object sender, EventArgs e)
			{
				Callback();
			}
		}

		private sealed class LayoutScope
		{
			public Control Parent;

			internal void ApplyTabColor(XtraTabControl tabControl)
			{
				tabControl.AppearancePage.PageClient.BackColor = Parent.BackColor;
				// `UseBackColor` is on only when the resource integer is nonzero; without it, the
				// copied color does not take effect.
				tabControl.AppearancePage.PageClient.Options.UseBackColor = ResourceData.ReadInt32(97564) != 0;
			}

			internal void ApplyBorderStyle(RadioGroup radioGroup)
			{
				radioGroup.BorderStyle = (BorderStyles)ResourceData.ReadInt32(97568);
				Control control = radioGroup.Parent;
				// Takes the color from the radio group's own parent when it has one, and otherwise
				// from the captured `Parent`.
				radioGroup.BackColor = (control != null) ? control.BackColor : Parent.BackColor;
			}
		}

		private sealed class LookUpEditRefresher
		{
			public GridLookUpEdit LookUp;

			internal void RefreshOnEvent(object sender, EventArgs e)
			{
				LookUp.RefreshEditValue();
			}

			/// <summary>
			/// Both handlers do the same work, so one lookup can subscribe to plain events and to
			/// selection changes.
			/// </summary>
			internal void RefreshOnSelectionChanged(object sender, SelectionChangedEventArgs e)
			{
				LookUp.RefreshEditValue();
			}
		}

		private sealed class LayoutHandler
		{
			public Control Container;

			internal void UpdateButtonVisibility(object sender, LayoutEventArgs e)
			{
				// Takes the first container control that passes the cached predicate, and reads a
				// member chain from it dynamically to reach an `EditorButtonCollection`.
				IEnumerable<Control> controls = ControlFinder.GetContainerControls(Container, ResourceData.ReadInt32(97572) != 0);
				Func<Control, bool> predicate = CachedDelegates.IsLabelControl;
				// The delegate is created on the first layout event and kept in a static field, so
				// later events reuse it.
				if (predicate == null)
				{
					predicate = new Func<Control, bool>(CachedDelegates.Instance.IsNumericContainer);
					CachedDelegates.IsLabelControl = predicate;
				}
				object control = controls.FirstOrDefault(predicate);
				object value;
				if (control == null)
				{
					value = null;
				}
				else
				{
					// Each call site is built once, with its member name read from resources, and
					// then cached in a static field.
					if (CallSiteCache.ChangeTypeSite == null)
					{
						CallSiteCache.ChangeTypeSite = CreateGetMemberSite(ResourceData.ReadInt32(97576), StringResource.ReadString(375090), ResourceData.ReadInt32(97580), ResourceData.ReadInt32(97584), ResourceData.ReadInt32(97588));
					}
					if (CallSiteCache.ConvertBinderSite == null)
					{
						CallSiteCache.ConvertBinderSite = CreateGetMemberSite(ResourceData.ReadInt32(97592), StringResource.ReadString(375105), ResourceData.ReadInt32(97596), ResourceData.ReadInt32(97600), ResourceData.ReadInt32(97604));
					}
					if (CallSiteCache.ConvertSite == null)
					{
						CallSiteCache.ConvertSite = CreateGetMemberSite(ResourceData.ReadInt32(97608), StringResource.ReadString(375126), ResourceData.ReadInt32(97612), ResourceData.ReadInt32(97616), ResourceData.ReadInt32(97620));
					}
					// The reads are chained: `ConvertSite` is applied to the control,
					// `ConvertBinderSite` to that result, and `ChangeTypeSite` last.
					object inner = CallSiteCache.ConvertSite.Target(CallSiteCache.ConvertSite, control);
					object middle = CallSiteCache.ConvertBinderSite.Target(CallSiteCache.ConvertBinderSite, inner);
					value = CallSiteCache.ChangeTypeSite.Target(CallSiteCache.ChangeTypeSite, middle);
				}
				EditorButtonCollection buttons = EditorButtonCollectionCaster.AsEditorButtonCollection(value);
				bool flag = buttons != null;
				if (flag)
				{
					Func<EditorButton, bool> isButton = CachedDelegates.IsButtonVisible ?? (CachedDelegates.IsButtonVisible = new Func<EditorButton, bool>(CachedDelegates.Instance.IsEllipsis));
					((IEnumerable<EditorButton>)buttons).First(isButton).Visible = ResourceData.ReadInt32(97624) != 0;
				}
			}

			/// <summary>
			/// Builds a get-member call site that takes one object. The argument array has
			/// `argumentCount` slots, of which the one at `argumentIndex` is filled, and binding is
			/// resolved in the context of the type from `ControlPanelTypeHandle`.
			/// </summary>
			private static CallSite<Func<CallSite, object, object>> CreateGetMemberSite(int binderFlags, string memberName, int argumentCount, int argumentIndex, int argumentFlags)
			{
				Type context = Type.GetTypeFromHandle(ControlPanelTypeHandle.GetTypeHandle());
				CSharpArgumentInfo[] arguments = new CSharpArgumentInfo[argumentCount];
				arguments[argumentIndex] = CSharpArgumentInfo.Create((CSharpArgumentInfoFlags)argumentFlags, StringHolder.Text);
				return CallSite<Func<CallSite, object, object>>.Create(Microsoft.CSharp.RuntimeBinder.Binder.GetMember((CSharpBinderFlags)binderFlags, memberName, context, arguments));
			}
		}

		private sealed class PlaneGroupState
		{
			public Dictionary<ReferencePlane, string> PlaneNames;

			public Dictionary<string, string> NameLookup;

			/// <summary>
			/// `Dictionary.Add` throws `ArgumentException` on a duplicate key, so each plane and
			/// each `UniqueId` can be added only once.
			/// </summary>
			internal void AddEntry(ReferencePlane plane, string name)
			{
				PlaneNames.Add(plane, name);
				NameLookup.Add(plane.UniqueId, name);
			}
		}

		private sealed class PlaneGroupWriter
		{
			public IGrouping<string, ReferencePlane> Group;

			public PlaneGroupState Mapper;

			internal void AddPlaneToMap(ReferencePlane plane)
			{
				// The entry name is formatted from the group key and the plane's name, using a
				// format string read from resources.
				Mapper.AddEntry(plane, string.Format(StringResource.ReadString(375143), Group.Key, plane.Name));
			}
		}

		private sealed class CheckBoxSetter
		{
			public CheckEdit Check2;

			internal void SetChecked(int index)
			{
				// The index argument is not used. `Checked` becomes true exactly when the current
				// state, read as 1 or 0, equals the resource integer.
				Check2.Checked = (Check2.Checked ? 1 : 0) == ResourceData.ReadInt32(97628);
			}
		}

		private sealed class CheckEditGroup
		{
			public IEnumerable<CheckEdit> Checks2;

			public CheckEdit Selected2;

			/// <summary>
			/// When the sender becomes checked, the cached action is applied to the group members
			/// that pass `MatchesSource`, and the method returns. When it becomes unchecked and any
			/// member satisfies the cached state predicate, the sender's `Checked` is set from a
			/// resource flag.
			/// </summary>
			internal void OnCheckChanged(object sender, EventArgs e)
			{
				CheckEditMatcher matcher = new CheckEditMatcher();
				matcher.Target = CheckEditCaster.CastToCheckEdit(sender);
				bool flag = matcher.Target.Checked;
				if (flag)
				{
					IEnumerable<CheckEdit> others = Checks2.Where(new Func<CheckEdit, bool>(matcher.MatchesSource));
					Action<CheckEdit> action = CachedDelegates.CheckEditConfigurer;
					if (action == null)
					{
						action = new Action<CheckEdit>(CachedDelegates.Instance.SetCheckEditChecked);
						CachedDelegates.CheckEditConfigurer = action;
					}
					SequenceIterators.ForEach(others, action);
					return;
				}
				bool flag2 = EnumerableExtensions.HasAny(Checks2, CachedDelegates.IsCheckEditChecked ?? (CachedDelegates.IsCheckEditChecked = new Func<CheckEdit, bool>(CachedDelegates.Instance.IsCheckEditCheckedState)));
				if (flag2)
				{
					matcher.Target.Checked = ResourceData.ReadInt32(97632) != 0;
				}
			}

			internal void SubscribeCheckChanged(CheckEdit checkEdit)
			{
				// Every call adds another handler, so subscribing the same edit twice runs
				// `OnCheckChanged` twice for each change.
				checkEdit.CheckedChanged += new EventHandler(OnCheckChanged);
			}

			internal bool IsSameAsSelected(CheckEdit checkEdit)
			{
				// `object.Equals` accepts null on either side, and two nulls compare as equal.
				return object.Equals(checkEdit, Selected2);
			}
		}

		private sealed class CheckEditMatcher
		{
			public CheckEdit Target;

			internal bool MatchesSource(CheckEdit checkEdit)
			{
				// The equality result, read as 1 or 0, is compared with a resource integer.
				return (object.Equals(Target, checkEdit) ? 1 : 0) == ResourceData.ReadInt32(97636);
			}
		}

		private sealed class RowSelector<ElementType2>
		{
			public ColumnView View;

			internal ElementType2 GetRow(int rowHandle)
			{
				// A row that is not an `ElementType2` throws `InvalidCastException`.
				return (ElementType2)View.GetRow(rowHandle);
			}
		}

		private sealed class CheckedItemFilter
		{
			public HashSet<string> Names;

			internal bool IsInSet(CheckedListBoxItem item)
			{
				// Matches on the item's `Description`, using whatever comparer the set was created
				// with.
				return Names.Contains(item.Description);
			}
		}
	}
}
