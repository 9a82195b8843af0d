/*
 * Small helper objects carry the state one view operation needs, such as a parameter name, a
 * target id, a crop box or a list of views, together with the method that acts on that state. Most
 * of them hold a back reference (Owner, Setter or Batch) and reach the shared builder or batch
 * through it, so their fields must be set before the method is called. The methods that take a
 * tuple accept a view paired with its creator and forward to one common routine, with a fixed
 * resource string for each view kind. Predicate delegates are created on first use and stored in a
 * field, so repeated calls reuse one instance.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace alleBex {
	abstract partial class AnnotationBuilderBase {
		private sealed partial class ViewParameterSetter {
			/// <summary>
			/// The four Apply methods differ only in the resource string and the tuple types; the
			/// view and its creator are passed on unchanged to PlaceView.
			/// </summary>
			internal void ApplyView3DSettings((View3D, View3DCreator) item) {
				PlaceView(StringResource.ReadString(48874), item.Item1, item.Item2);
			}

			internal void ApplyViewPlanSettings((ViewPlan, PlanSpec) item) {
				PlaceView(StringResource.ReadString(48402), item.Item1, item.Item2);
			}

			internal void ApplySectionSettings((ViewSection, SectionCreator) item) {
				PlaceView(StringResource.ReadString(48950), item.Item1, item.Item2);
			}

			internal void ApplySectionDetailSettings((ViewSection, OffsetSectionCreator) item) {
				PlaceView(StringResource.ReadString(48975), item.Item1, item.Item2);
			}
		}

		private sealed class ParameterIdLookup {
			public string ParameterName;
			public ViewParameterSetter Setter;

			/// <summary>
			/// The id comes from the stored ParameterName, resolved through
			/// Setter.Batch.Context.Owner, so Setter must be assigned before this is called.
			/// </summary>
			internal ElementId GetParameterId(string key) => Setter.Batch.Context.Owner.FindTypeId(ParameterName);
		}

		private sealed class ParameterEnsurer {
			public Dictionary<string, bool> Cache;
			public ViewBatch Owner;

			/// <summary>
			/// A new matcher is built on each call, and its MatchesName is handed to GetOrAdd as
			/// the way to produce the bool kept under the name in Cache. When that bool is true,
			/// MoveViewportToCenter is called on the placement.
			/// </summary>
			internal void EnsureParameter(string parameterName, ViewportPlacement placement) {
				var matcher = new ParameterNameMatcher();
				matcher.Owner = this;
				matcher.ParameterName = parameterName;
				if (EnumerableExtensions.GetOrAdd<string, bool>(Cache, matcher.ParameterName, matcher.MatchesName)) {
					placement.MoveViewportToCenter();
				}
			}

			/// <summary>
			/// Only the creator half of the tuple is used here; the view itself is not needed.
			/// </summary>
			internal void EnsureView3DParameter((View3D, View3DCreator) item) {
				EnsureParameter(StringResource.ReadString(48874), item.Item2);
			}

			internal void EnsureViewPlanParameter((ViewPlan, PlanSpec) item) {
				EnsureParameter(StringResource.ReadString(48402), item.Item2);
			}

			internal void EnsureViewSectionParameter((ViewSection, SectionCreator) item) {
				EnsureParameter(StringResource.ReadString(48950), item.Item2);
			}

			internal void EnsureViewSectionDetailParameter((ViewSection, OffsetSectionCreator) item) {
				EnsureParameter(StringResource.ReadString(48975), item.Item2);
			}
		}

		private sealed class ParameterNameMatcher {
			public string ParameterName;
			public ParameterEnsurer Owner;

			/// <summary>
			/// The check goes through Owner.Owner.Context.Owner, so the Owner fields on both the
			/// matcher and the ensurer must be set.
			/// </summary>
			internal bool MatchesName(string key) => Owner.Owner.Context.Owner.HasParameter(ParameterName);
		}

		private sealed class SheetCloseContext {
			public Document Document2;
			public string SheetNumber;
			public Func<ViewSheet, bool> SheetPredicate;

			internal void ApplyToFirstMatchingSheet() {
				// Only the first sheet whose number equals SheetNumber is acted on, and nothing
				// happens if no sheet matches.
				var sheet = RevitExtensions2.GetViewSheets(Document2).FirstOrDefault(SheetPredicate ?? (SheetPredicate = IsMatchingSheet));
				if (sheet is null) return;
				Monitor.Invoke(Document2, SingletonHolder1314.Invoke(sheet));
			}

			/// <summary>
			/// The match is an exact ordinal test, so a sheet whose number only starts with this
			/// one is not acted on.
			/// </summary>
			internal bool IsMatchingSheet(ViewSheet sheet) => string.Equals(InstanceHolder0456.Invoke(sheet), SheetNumber, StringComparison.Ordinal);
		}

		private sealed class ScheduleParameterExporter {
			public string ParameterName;
			public string ParameterValue;
			public IEnumerable<View> Views;
			public AnnotationBuilderBase Owner;

			/// <summary>
			/// The name and value are logged once. Then each view is handled in turn: a sheet gets
			/// the value directly, and a schedule gets it on its matching filters. After that,
			/// RowSelectionOptions and Owner.ApplyViewSettings run for every view, whatever its
			/// kind.
			/// </summary>
			internal void ExportScheduleParameters() {
				StaticHolder91.Call().LogDebug(SharedHolder05.Call(StringResource.ReadString(375823), ParameterName, StringResource.ReadString(375852), ParameterValue));
				foreach (var view in Views) {
					StaticHolder91.Call().LogDebug(SharedHolder05.Call(StringResource.ReadString(47285), SharedHolder332.Invoke(InstanceHolder9.Invoke(view)), StringResource.ReadString(1962), SingletonHolder046.Invoke(view)));
					if (ViewSheetCaster.AsViewSheet(view) is ViewSheet sheet) Host043.Invoke(sheet, ParameterValue);
					else if (ViewScheduleCaster.AsViewSchedule(view) is ViewSchedule schedule) {
						// The start index and the step come from ResourceData, and the upper bound
						// is read again from the schedule definition on every pass.
						for (int index = ResourceData.ReadInt32(99784); index < InstanceHolder604.Invoke(Vertex.Invoke(schedule)); index += ResourceData.ReadInt32(99788)) {
							ScheduleFilter filter = Oasis2.Invoke(Vertex.Invoke(schedule), index);
							// A filter is changed only if it passes InstanceHolder01610 and
							// TextComparer accepts its name against ParameterName.
							if (InstanceHolder01610.Invoke(filter)
								&& Slot007.Invoke(filter) is string filterName && TextComparer.Invoke(filterName, ParameterName)) {
								Logger2 logger = StaticHolder91.Call();
								string format = StringResource.ReadString(375861);
								ScheduleField field = HolderX.Invoke(Vertex.Invoke(schedule), StaticHolder84.Invoke(filter));
								// If no field is found, the log uses StringHolder.Text in place of
								// a field name instead of failing.
								string fieldName = field == null ? StringHolder.Text : FieldNameReader.Call(field);
								logger.LogDebug(Canyon3.Call(format, fieldName));
								FilterValueSetter.Invoke(filter, ParameterValue);
								// The changed filter is stored back at the same index after its
								// value is set.
								StaticHolder1055.Invoke(Vertex.Invoke(schedule), index, filter);
							}
						}
					}
					RowSelectionOptions.Invoke(view, SelfHolder0503.Invoke(SingletonHolder046.Invoke(view), ParameterName, ParameterValue));
					Owner.ApplyViewSettings(view);
				}
			}
		}

		private sealed class ItemConverter<ElementType2> where ElementType2 : ViewportPlacement {
			public AnnotationBuilderBase Owner;
			public Func<AnnotationRecord, ViewportPlacement> Converter;

			/// <summary>
			/// Every record goes through PlaceElevationView with the stored Converter and a flag
			/// read from ResourceData.
			/// </summary>
			internal ViewportPlacement Convert(AnnotationRecord record) => Owner.PlaceElevationView(Converter, record, ResourceData.ReadInt32(99792) != 0);
		}

		private sealed class ActiveViewCloser {
			public ElementId TargetId;
			public AnnotationBuilderBase Owner;
			public Func<UIView, bool> ViewPredicate;

			/// <summary>
			/// Closes the open view whose id matches <see cref="TargetId"/>.
			/// </summary>
			internal void CloseMatchingView() {
				StaticHolder91.Call().LogDebug(Canyon3.Call(StringResource.ReadString(375920), TitleReader.Invoke(SelfInstanceHolder69.Call(Owner))));
				IList<UIView> openViews = SingletonHolder05810.Invoke(StaticHolder1164.Invoke(ActiveDocumentHolder.Call()));
				// Only open views that pass the shared availability check are searched, and just
				// the first one matching TargetId is closed.
				if (openViews.Where(DelegateCache.IsUIViewOpen ?? (DelegateCache.IsUIViewOpen = DelegateCache.Instance.IsUiViewAvailable)).FirstOrDefault(ViewPredicate ?? (ViewPredicate = IsTargetView)) is UIView uiView) {
					ViewCloser.Call(uiView);
				}
				// Hollow3 runs with the owner whether or not a view was closed.
				Hollow3.Call(Owner, ActionHolder.Callback);
			}

			internal bool IsTargetView(UIView uiView) => SingletonHolder04311.Call(StaticHolder078.Invoke(uiView), TargetId);
		}

		private sealed class CropClosure {
			public BoundingBoxXYZ CropBox;
			public View View;
			public AnnotationBuilderBase Owner;

			/// <summary>
			/// Three flags from ResourceData are applied to the box and the view. The box is
			/// assigned to the view last, after the call on the owner.
			/// </summary>
			internal void ApplyCrop() {
				BoxEnabler.Invoke(CropBox, ResourceData.ReadInt32(99796) != 0);
				Slot121.Invoke(View, ResourceData.ReadInt32(99800) != 0);
				ViewPropertySetter.Invoke(View, ResourceData.ReadInt32(99804) != 0);
				SentinelHolder122.Invoke(SentinelHolder1112.Call(Owner));
				SingletonHolder0179.Invoke(View, CropBox);
			}
		}

		/// <summary>
		/// Auto layout lets the runtime order the two fields as it chooses.
		/// </summary>
		[StructLayout(LayoutKind.Auto)]
		private struct ConverterState {
			public AnnotationBuilderBase Owner;
			public AnnotationRecord Source;
		}
	}
}
