/*
 * Extension methods for Revit views and parameter ids that build parameter filter rules from an
 * operator, apply a view template, unhide elements, lock a 3D view's orientation, and set or clear
 * colour overrides on elements. Document changes are wrapped in named calls to the document's
 * Transact helper, each given a delegate. Colouring and clearing share one path: both end in
 * ApplyOverridesToElements, and clearing passes a fresh OverrideGraphicSettings.
 */
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Linq;
using alleBex.Properties;

namespace alleBex
{
    internal static partial class RevitExtensions2
    {
        public static FilterRule CreateParameterFilterRule(this ElementId parameter, FilterOperator filterOperator, string value)
        {
			// Each factory overload chosen below takes the parameter id, the string value and a
			// bool, which in the Revit API is case sensitivity, so every rule built here compares
			// case-sensitively.
			Func<ElementId, string, bool, FilterRule> func;
			switch (filterOperator)
			{
				case FilterOperator.BeginsWith:
					func = ParameterFilterRuleFactory.CreateBeginsWithRule;
					break;
				case FilterOperator.Contains2:
					func = ParameterFilterRuleFactory.CreateContainsRule;
					break;
				case FilterOperator.EndsWith:
					func = ParameterFilterRuleFactory.CreateEndsWithRule;
					break;
				case FilterOperator.EqualTo:
					func = ParameterFilterRuleFactory.CreateEqualsRule;
					break;
				case FilterOperator.GreaterOrEqual:
					func = ParameterFilterRuleFactory.CreateGreaterOrEqualRule;
					break;
				case FilterOperator.Greater:
					func = ParameterFilterRuleFactory.CreateGreaterRule;
					break;
				case FilterOperator.LessOrEqual:
					func = ParameterFilterRuleFactory.CreateLessOrEqualRule;
					break;
				case FilterOperator.Less:
					func = ParameterFilterRuleFactory.CreateLessRule;
					break;
				case FilterOperator.NotBeginsWith:
					func = ParameterFilterRuleFactory.CreateNotBeginsWithRule;
					break;
				case FilterOperator.NotContains:
					func = ParameterFilterRuleFactory.CreateNotContainsRule;
					break;
				case FilterOperator.NotEndsWith:
					func = ParameterFilterRuleFactory.CreateNotEndsWithRule;
					break;
				case FilterOperator.NotEquals:
					func = ParameterFilterRuleFactory.CreateNotEqualsRule;
					break;
				// Any operator not listed above ends here, so no rule is built for it.
				default:
					throw new ArgumentOutOfRangeException(Resources.VariableName, filterOperator, StringHolder.Text);
			}
			return func(parameter, value, true);
        }

        /// <summary>
        /// Same as the overload above with the operator as the receiver; it only reorders the
        /// arguments.
        /// </summary>
        public static FilterRule CreateParameterFilterRule(this FilterOperator filterOperator, ElementId parameter, string value)
        {
            return parameter.CreateParameterFilterRule(filterOperator, value);
        }

        public static void ToggleElementVisibility(this View view, ElementId elementId, bool cancelElement)
        {
			View view2;
			// Nothing happens unless the id passes IsValid and resolves to a View in the same
			// document.
			if (IsValid(elementId) && (view2 = view.Document.GetElement(elementId) as View) != null)
			{
				// True links the template to the view; false only copies the template's settings
				// once through ApplyViewTemplateParameters, leaving ViewTemplateId unchanged.
				if (cancelElement)
				{
					view.ViewTemplateId = elementId;
					return;
				}
				view.ApplyViewTemplateParameters(view2);
			}
        }

        public static void RevealHiddenElements(this View view, IEnumerable<ElementId> elementIds = null, bool includeHidden = true, bool includeDependents = true)
        {
			if (view == null)
			{
				return;
			}
			Document document = view.Document;
			// Temporary hide/isolate is turned off in its own transaction first. The delegate
			// checks again that the view is still valid and the mode is still active.
			if (view.IsInTemporaryViewMode(TemporaryViewMode.TemporaryHideIsolate))
			{
				TransactionStatus exists = document.Transact("Temporary Hide/Isolate Reset", delegate
				{
					if (!view.IsValidObject)
					{
						return;
					}
					if (view.IsTemporaryHideIsolateActive())
					{
						view.DisableTemporaryViewMode(TemporaryViewMode.TemporaryHideIsolate);
					}
				});
			}
			List<ElementId> elements = new List<ElementId>();
			// Explicit ids take precedence, and both flags are then ignored.
			if (elementIds != null)
			{
				elements = elementIds.ToList<ElementId>();
			}
			else
			{
				if (includeHidden)
				{
					// Scans every non-type element in the document and keeps those hidden in this
					// view.
					elements.AddRange(ToElementIds(new FilteredElementCollector(document).WhereElementIsNotElementType().Where(element => element.IsHidden(view))));
				}
				if (includeDependents)
				{
					// A collector given the view id yields only the elements in that view, so
					// these are added even though they are not hidden.
					elements.AddRange(new FilteredElementCollector(document, view.Id).WhereElementIsNotElementType().ToElementIds());
				}
			}
			// An empty list returns before any unhide transaction is started.
			if (!elements.Any())
			{
				return;
			}
			TransactionStatus status = document.Transact("Unhiding elements", delegate
			{
				view.UnhideElements(elements);
			});
        }

        public static bool TryLockViewOrientation(this View view, out string failureMessage)
        {
            failureMessage = null;
			View3D view3D = view as View3D;
			// A non-3D view returns false with a null message, so callers cannot tell it apart by
			// the message.
			if (view3D == null)
			{
				return false;
			}
			if (!view.InstalledLocation())
			{
				failureMessage = ExtensionResources.SiteLocationMissing;
			}
			else if (!view3D.IsPerspective)
			{
				failureMessage = ExtensionResources.OnlyPerspectiveViewsSupported;
			}
			else
			{
				TransactionStatus transactionStatus = view.Document.Transact("Lock View", new Action(view3D.SaveOrientationAndLock));
			}
			// The result depends only on whether a message was set. A perspective view with a
			// location returns true after Transact.
			return string.IsNullOrEmpty(failureMessage);
        }

        public static void ApplyColorOverride(this View view, IEnumerable<Element> elements, System.Drawing.Color color, Action<Element> select = null, int transparency = 100, bool colorProjectionLines = false, bool colorCutLines = false, bool colorCutPatterns = false)
        {
			Color color2 = ToRevitColor(color);
			// Uses the first solid-fill pattern in the document. First throws if the document has
			// none.
			FillPatternElement fillPatternElement = (from o in new FilteredElementCollector(view.Document).OfClass(typeof(FillPatternElement)).Cast<FillPatternElement>()
                                                     where o.GetFillPattern().IsSolidFill
                                                     select o).First<FillPatternElement>();
			OverrideGraphicSettings overrideGraphicSettings = new OverrideGraphicSettings();
			overrideGraphicSettings.SetSurfaceForegroundPatternColor(color2);
			overrideGraphicSettings.SetSurfaceForegroundPatternId(fillPatternElement.Id);
			overrideGraphicSettings.SetSurfaceForegroundPatternVisible(true);
			overrideGraphicSettings.SetSurfaceBackgroundPatternColor(color2);
			overrideGraphicSettings.SetSurfaceBackgroundPatternId(fillPatternElement.Id);
			overrideGraphicSettings.SetSurfaceBackgroundPatternVisible(true);
			// Cut patterns are coloured only on request, while surface foreground and background
			// are always filled solid.
			if (colorCutPatterns)
			{
				overrideGraphicSettings.SetCutForegroundPatternColor(color2);
				overrideGraphicSettings.SetCutForegroundPatternId(fillPatternElement.Id);
				overrideGraphicSettings.SetCutForegroundPatternVisible(true);
				overrideGraphicSettings.SetCutBackgroundPatternColor(color2);
				overrideGraphicSettings.SetCutBackgroundPatternId(fillPatternElement.Id);
				overrideGraphicSettings.SetCutBackgroundPatternVisible(true);
			}
			// Both line colours are always set in the settings. The two flags are passed on to
			// ApplyOverridesToElements instead.
			overrideGraphicSettings.SetProjectionLineColor(color2);
			overrideGraphicSettings.SetCutLineColor(color2);
			// The default of 100 leaves transparency untouched. For example, 40 turns halftone off
			// and sets 40% surface transparency. Revit accepts values from 0 to 100.
			if (transparency < 100)
			{
				overrideGraphicSettings.SetHalftone(false);
				overrideGraphicSettings.SetSurfaceTransparency(transparency);
			}
            ApplyOverridesToElements(view, elements, overrideGraphicSettings, select, colorProjectionLines, colorCutLines);
        }

        public static void ClearColorOverride(this View view, IEnumerable<Element> elements, Action<Element> select = null, bool colorProjectionLines = false, bool colorCutLines = false)
        {
			// A new OverrideGraphicSettings carries no overrides, so sending it through the same
			// path resets the elements' graphics.
			ApplyOverridesToElements(view, elements, new OverrideGraphicSettings(), select, colorProjectionLines, colorCutLines);
        }
    }
}
