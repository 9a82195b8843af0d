/*
 * Provides selection helpers for a Revit add-in. Extension methods filter elements or element ids
 * through an ISelectionFilter and turn the survivors into References, while the picking methods
 * pass prompts and resource-read flags on to shared pick routines. SelectionContext pairs a picker
 * delegate with a finish callback and compares instances by those delegates. The reference
 * conversion delegates are created once and kept in SelectionCache's static fields. WaitUntil is
 * the polling step used by the pick loop: it sleeps repeatedly until a condition holds or a shared
 * cancellation token fires.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;

using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;

namespace alleBex
{
  internal static partial class ElementPicker
    {
        /// <summary>
        /// Contract for a picker: given a document, a filter, a prompt and references to preselect,
        /// it returns the chosen elements as an array.
        /// </summary>
        public delegate Element[] SelectionPicker(Document document,
                                                  ISelectionFilter filter,
                                                  string prompt,
                                                  IList<Reference> preSelection);

        /// <summary>
        /// Value-like pair of a picker delegate and a finish callback. Two instances are equal when
        /// both delegates compare equal, so separate contexts built from the same methods and
        /// targets match.
        /// </summary>
        public sealed class SelectionContext : IEquatable<SelectionContext>
        {
            private SelectionPicker selectionPicker;

            private Action finishPressedAction;

            public SelectionContext(SelectionPicker getSelection,
                                    Action finishPressedHandler)
            {
                selectionPicker = getSelection;
                finishPressedAction = finishPressedHandler;
            }

            /// <summary>
            /// Copy constructor behind Clone. It copies both delegate references, so the clone and
            /// the original share the same delegates.
            /// </summary>
            protected SelectionContext(SelectionContext original)
            {
                selectionPicker = original.selectionPicker;
                finishPressedAction = original.finishPressedAction;
            }
            
            /// <summary>
            /// Part of equality and hashing, so a comparison also requires the same contract type.
            /// For this sealed class the value is always SelectionContext.
            /// </summary>
            protected Type EqualityContract => typeof(SelectionContext);
                        
            public SelectionPicker GetSelection { get => selectionPicker; set => selectionPicker = value; }

            public Action FinishPressedHandler { get => finishPressedAction; set => finishPressedAction = value; }
                        
            /// <summary>
            /// Produces text such as "SelectionContext { GetSelection = X, FinishPressedHandler = Y
            /// }", where X and Y are the delegates' own ToString output.
            /// </summary>
            public override string ToString()
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("SelectionContext");
                builder.Append($" {{ ");
                // AppendMembers always returns true here, so a space is always added before the
                // closing brace.
                if (AppendMembers(builder))
                {
                    builder.Append(' ');
                }
                builder.Append('}');
                return builder.ToString();
            }

            protected bool AppendMembers(StringBuilder builder)
            {
                // Throws InsufficientExecutionStackException when the stack is nearly exhausted,
                // instead of overflowing during nested formatting.
                RuntimeHelpers.EnsureSufficientExecutionStack();
                builder.Append($"GetSelection");
                builder.Append(" = ");
                builder.Append(GetSelection);
                builder.Append($", ");
                builder.Append($"FinishPressedHandler");
                builder.Append(" = ");
                builder.Append(FinishPressedHandler);
                return true;
            }

            public static bool operator !=(SelectionContext left, SelectionContext right)
            {
                return !(left == right);
            }

            public static bool operator ==(SelectionContext left, SelectionContext right)
            {
                // This covers the same instance and also the case where both operands are null.
                if (ReferenceEquals(left, right))
                {
                    return true;
                }
                // Only left is checked here; a null right is rejected inside Equals.
                if (left is null)
                {
                    return false;
                }
                return left.Equals(right);
            }
            
            public override int GetHashCode()
            {
                // Combines the contract type, picker and handler hashes with the multiplier
                // -1521134295. Each part comes from the same default comparer that Equals uses, so
                // equal contexts hash alike, and a null delegate contributes 0.
                return (EqualityComparer<Type>.Default.GetHashCode(EqualityContract) * -1521134295 + EqualityComparer<SelectionPicker>.Default.GetHashCode(selectionPicker)) * -1521134295 + EqualityComparer<Action>.Default.GetHashCode(finishPressedAction);
            }

            public override bool Equals(object obj)
            {
                // Any object that is not a SelectionContext becomes null through the as cast,
                // which makes the result false.
                return this == (obj as SelectionContext);
            }

            public bool Equals(SelectionContext other)
            {
                return !(other is null) &&
                       EqualityContract == other.EqualityContract &&
                       EqualityComparer<SelectionPicker>.Default.Equals(selectionPicker, other.selectionPicker) &&
                       EqualityComparer<Action>.Default.Equals(finishPressedAction, other.finishPressedAction);
            }
            
            public SelectionContext Clone()
            {
                return new SelectionContext(this);
            }

            /// <summary>
            /// Lets callers write var (picker, finish) = context;.
            /// </summary>
            public void Deconstruct(out SelectionPicker getSelection, out Action finishPressedHandler)
            {
                getSelection = selectionPicker;
                finishPressedHandler = finishPressedAction;
            }
        }
                
        /// <summary>
        /// Built once from a resource-read name and two resource-read flags.
        /// AllowEnterKeyFinishInSelection exposes this same instance.
        /// </summary>
        private static readonly Setting<bool> allowEnterKeyFinishSetting = new Setting<bool>(StringResource.ReadString(299770), ResourceData.ReadInt32(70892) != 0, ResourceData.ReadInt32(70896) != 0, null, null);

        public static IEnumerable<Element> FilterElements(this ISelectionFilter selectionFilter,
                                                          IEnumerable<Element> elements)
        {
            // Evaluation is deferred: AllowElement runs on each element only when the result is
            // enumerated, and an empty input yields an empty sequence.
            return elements.Where(selectionFilter.AllowElement);
        }

        public static IEnumerable<Element> FilterElements(this ISelectionFilter selectionFilter,
                                                          IEnumerable<ElementId> elementIds,
                                                          Document document)
        {
            // RevitExtensions2.ToElements first resolves the ids to elements in the given
            // document, and those elements are then filtered as in the element overload.
            return selectionFilter.FilterElements(RevitExtensions2.ToElements(elementIds, document));
        }

        public static IEnumerable<Reference> ToReferences(this ISelectionFilter selectionFilter,
                                                          IEnumerable<Element> elements)
        {
            // Filters first, then maps each survivor to a Reference. The mapping delegate is
            // created on first use and kept in SelectionCache.referenceSelector for later calls.
            return selectionFilter.FilterElements(elements).Select(SelectionCache.referenceSelector ?? (SelectionCache.referenceSelector = SelectionCache.Instance.ToReference));
        }

        public static IEnumerable<Reference> ToReferences(this ISelectionFilter selectionFilter,
                                                          IEnumerable<ElementId> elementIds,
                                                          Document document)
        {
            // Same flow as the element overload, but it uses the separately cached
            // referenceByIdSelector. Both delegates end in StaticHolder1025.CreateReference.
            return selectionFilter.FilterElements(elementIds, document).Select(SelectionCache.referenceByIdSelector ?? (SelectionCache.referenceByIdSelector = SelectionCache.Instance.ToReferenceOfElement));
        }

        public static Setting<bool> AllowEnterKeyFinishInSelection => allowEnterKeyFinishSetting;

        public static IEnumerable<Element> PickElements(this ISelectionFilter selectionFilter,
                                                        UIDocument uiDocument,
                                                        bool pickFromLinkedModel,
                                                        string promptText,
                                                        bool allowElementsFromLink = true)
        {
            ISelectionFilter filter = selectionFilter;
            UIDocument uidoc = uiDocument;
            bool pickFromLink = pickFromLinkedModel;
            // A null prompt is passed on as an empty string.
            string prompt = promptText ?? string.Empty;
            bool useEnterToFinish = ResourceData.ReadInt32(70820) != 0;
            // The bool result is discarded; callers receive only the sequence that the out
            // parameter holds afterwards.
            TryPickElements(filter, uidoc, pickFromLink, prompt, out var element, null, useEnterToFinish, allowElementsFromLink);
            return element;
        }

        public static Func<SelectionContext> GetSelectionHandler { get; set; }

        public static bool TryPickReference(this ISelectionFilter selectionFilter,
                                            UIDocument uiDocument,
                                            ObjectType objectType,
                                            string prompt,
                                            out Reference reference,
                                            bool allowElementsFromLink = true)
        {
            // The last argument is a flag read from resource data, and PickObject's result goes
            // straight into the out parameter.
            reference = SelectionHelpers.PickObject(uiDocument.Selection, objectType, prompt, selectionFilter, allowElementsFromLink, ResourceData.ReadInt32(70876) != 0);

            // Success means only that a reference came back; a null result gives false.
            return !(reference is null);
        }

        public static string GetLanguageLabel()
        {
            // Maps the language that InstanceHolder0987.GetLanguage reports for the current
            // application to a resource label. Some languages share one entry: Spanish and
            // Brazilian Portuguese both read 299665, Simplified and Traditional Chinese both read
            // 299710, and English USA and English GB both read 299623. Any language not listed
            // falls back to StringHolder.Text.
            switch (InstanceHolder0987.GetLanguage(GiltLedgerHolder.GetApplication(EagerEddy.GetUIApplication())))
            {
                case LanguageType.English_USA:
                    return StringResource.ReadString(299623);
                case LanguageType.German:
                    return StringResource.ReadString(299636);
                case LanguageType.Spanish:
                    return StringResource.ReadString(299665);
                case LanguageType.French:
                    return StringResource.ReadString(299684);
                case LanguageType.Italian:
                    return StringResource.ReadString(299701);
                case LanguageType.Chinese_Simplified:
                    return StringResource.ReadString(299710);
                case LanguageType.Chinese_Traditional:
                    return StringResource.ReadString(299710);
                case LanguageType.Japanese:
                    return StringResource.ReadString(299715);
                case LanguageType.Korean:
                    return StringResource.ReadString(299720);
                case LanguageType.Russian:
                    return StringResource.ReadString(299725);
                case LanguageType.Czech:
                    return StringResource.ReadString(299738);
                case LanguageType.Polish:
                    return StringResource.ReadString(299755);
                case LanguageType.Brazilian_Portuguese:
                    return StringResource.ReadString(299665);
                case LanguageType.English_GB:
                    return StringResource.ReadString(299623);
                default:
                    return StringHolder.Text;
            }
        }

        /// <summary>
        /// Checks the condition first, so a condition that is already true returns without
        /// sleeping. Otherwise it sleeps for a resource-read interval between checks. If the token
        /// is cancelled during a wait, it returns a resource-read flag at once. Once the condition
        /// holds, it returns whether the token's cancelled state equals another resource-read flag.
        /// RunPickLoop stops when either of its waits returns false.
        /// </summary>
        private static bool WaitUntil(Func<bool> condition, ref CancelTokenHolder cancelHolder)
        {
            while (!condition())
            {
                Holder055.Sleep(ResourceData.ReadInt32(70880));
                if (cancelHolder.token.IsCancellationRequested)
                {
                    return ResourceData.ReadInt32(70884) != 0;
                }
            }
            return cancelHolder.token.IsCancellationRequested == (ResourceData.ReadInt32(70888) != 0);
        }
    }
}
