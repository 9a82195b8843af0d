/*
 * Declares the operator names that callers use to pick a parameter filter rule, and a hand-written
 * enumerator that walks a sequence of Revit elements and can also produce each element's system
 * type element from the element's document. The enumerator is its own enumerable: GetEnumerator
 * hands out this instance or a fresh copy, and both are seeded from SourceElements. MoveNext
 * advances an integer state field and keeps the element last produced in pendingElement, so the
 * following call can look up that element's type. Dispose and DisposeEnumerator release the inner
 * enumerator of sourceElements, and MoveNext calls Dispose itself if an exception leaves it early.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static partial class RevitExtensions2
    {
        /// <summary>
        /// Each readable name is an alias of a SlotNN member, so a name and its slot compare equal
        /// and have the same underlying value; BeginsWith and Slot00, for example, are both 0.
        /// </summary>
        public enum FilterOperator
        {
            Slot00,
            Slot01,
            Slot02,
            Slot03,
            Slot04,
            Slot05,
            Slot06,
            Slot07,
            Slot08,
            Slot09,
            Slot10,
            Slot11,

            // The names the callers use, in the order of the cases of CreateParameterFilterRule.
            BeginsWith = Slot00,
            Contains2 = Slot01,
            EndsWith = Slot02,
            EqualTo = Slot03,
            GreaterOrEqual = Slot04,
            Greater = Slot05,
            LessOrEqual = Slot06,
            Less = Slot07,
            NotBeginsWith = Slot08,
            NotContains = Slot09,
            NotEndsWith = Slot10,
            NotEquals = Slot11,
        }

        private sealed partial class ElementEnumerator : IEnumerable<Element>, IEnumerable, IEnumerator<Element>, IDisposable, IEnumerator
        {
            /// <summary>
            /// Stores the starting state and the creating thread, which GetEnumerator checks before
            /// it lets this same instance be enumerated.
            /// </summary>
            [DebuggerHidden]
            public ElementEnumerator(int state)
            {
                this.state = state;
                initialThreadId = Environment.CurrentManagedThreadId;
            }
            [DebuggerHidden]
            void IDisposable.Dispose()
            {
                int currentState = state;
                // The inner enumerator is disposed only when the current state equals one stored
                // value or falls within a range; the unsigned cast turns that range test into a
                // single comparison, because a state below the lower bound wraps to a large
                // unsigned number.
                if (currentState == ResourceData.ReadInt32(112688) || (uint)(currentState - ResourceData.ReadInt32(112692)) <= (uint)ResourceData.ReadInt32(112696))
                {
                    try
                    {
                    }
                    finally
                    {
                        DisposeEnumerator();
                    }
                }
                // These fields are cleared on every call, so an enumerator that has been disposed
                // keeps no reference to the source sequence or to the last element.
                elementEnumerator = null;
                pendingElement = null;
                state = ResourceData.ReadInt32(112700);
            }
            bool IEnumerator.MoveNext()
            {
                // Stays false until a return is reached on purpose, so the finally block can tell
                // an exception apart from a normal exit.
                bool completed = false;
                bool result;
                try
                {
                    switch (state)
                    {
                        // The first call opens the source sequence, then falls through to the
                        // shared step below that fetches the next element.
                        case 0:
                            state = ResourceData.ReadInt32(112708);
                            elementEnumerator = sourceElements.GetEnumerator();
                            state = ResourceData.ReadInt32(112712);
                            break;
                        case 1:
                            state = ResourceData.ReadInt32(112724);
                            // Follows up on the element produced by the previous call; when it has
                            // a system type id, that type element is produced before the source
                            // sequence moves on.
                            ElementId typeId = RevitExtensions2.GetSystemTypeId(pendingElement);
                            if (typeId != null)
                            {
                                current = pendingElement.Document.GetElement(typeId);
                                state = ResourceData.ReadInt32(112728);
                                result = ResourceData.ReadInt32(112732) != 0;
                                completed = true;
                                return result;
                            }
                            // With no type id, the pending element is dropped and the shared step
                            // reads the next source element instead.
                            pendingElement = null;
                            break;
                        case 2:
                            state = ResourceData.ReadInt32(112736);
                            pendingElement = null;
                            break;
                        default:
                            result = ResourceData.ReadInt32(112704) != 0;
                            completed = true;
                            return result;
                    }
                    if (elementEnumerator.MoveNext())
                    {
                        // The element is kept in pendingElement as well as current so that a later
                        // call in case 1 can look up its type.
                        pendingElement = elementEnumerator.Current;
                        current = pendingElement;
                        state = ResourceData.ReadInt32(112716);
                        result = ResourceData.ReadInt32(112720) != 0;
                        completed = true;
                        return result;
                    }
                    // When the source is exhausted, the inner enumerator is disposed and the field
                    // cleared before the result is returned.
                    DisposeEnumerator();
                    elementEnumerator = null;
                    result = ResourceData.ReadInt32(112740) != 0;
                    completed = true;
                    return result;
                }
                finally
                {
                    if (!completed)
                        ((IDisposable)this).Dispose();
                }
            }
            private void DisposeEnumerator()
            {
                state = ResourceData.ReadInt32(112744);
                if (elementEnumerator != null)
                    elementEnumerator.Dispose();
            }
            Element IEnumerator<Element>.Current {
                [DebuggerHidden]
                get {
                    return current;
                }
            }
            [DebuggerHidden]
            void IEnumerator.Reset()
            {
                // This enumerator cannot be restarted; callers must call GetEnumerator again to
                // walk the sequence a second time.
                throw new NotSupportedException();
            }
            object IEnumerator.Current {
                [DebuggerHidden]
                get {
                    return current;
                }
            }
            [DebuggerHidden]
            IEnumerator<Element> IEnumerable<Element>.GetEnumerator()
            {
                ElementEnumerator b;
                // This instance is reused only when its state matches a stored value and the call
                // comes from the thread that created it; in every other case a new instance is
                // built, so enumerations running side by side do not share state.
                if (state == ResourceData.ReadInt32(112748) && initialThreadId == Environment.CurrentManagedThreadId)
                {
                    state = ResourceData.ReadInt32(112752);
                    b = this;
                }
                else b = new ElementEnumerator(ResourceData.ReadInt32(112756));
                // Copies SourceElements into the field that MoveNext reads, whichever instance is
                // returned.
                b.sourceElements = SourceElements;
                return b;
            }
            [DebuggerHidden]
            IEnumerator IEnumerable.GetEnumerator()
            {
                return ((IEnumerable<Element>)this).GetEnumerator();
            }
        }
    }

    /// <summary>
    /// Holds a Reference together with an element and a distance in one immutable record.
    /// </summary>
    internal sealed record ReferenceHit(Reference Reference, Element Element, double Distance);
}
