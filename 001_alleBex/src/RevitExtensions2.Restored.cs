using System;
using System.Collections;
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    // The members of RevitExtensions2 that its first-commit pieces use but no piece defines.
    internal static partial class RevitExtensions2
    {
        /// <summary>
        /// The connector types that have no origin to read (the set NoOriginConnectorTypes
        /// holds), for the check HasNoOrigin makes.
        /// </summary>
        internal static HashSet<ConnectorType> ConnectorTypesWithoutOrigin => NoOriginConnectorTypes;

        /// <summary>
        /// The shared-parameter guids by name of each open document, keyed by document key (the
        /// cache DocumentParameterLookup holds).
        /// </summary>
        internal static Dictionary<string, Dictionary<string, Guid>> SharedParameterGuidCache => DocumentParameterLookup;

        /// <summary>
        /// Carries the element whose cut type GetPartCutType resolves, passed by ref so the
        /// resolver reads the same element without another parameter.
        /// </summary>
        private struct ElementHolder
        {
            public Element element;

            public Element Element => element;
        }

        private sealed partial class ParameterIdCollector
        {
            /// <summary>
            /// Enumerates the id batches of <see cref="EnumerateIdBatches"/>, one batch per
            /// MoveNext.
            /// </summary>
            private sealed partial class ElementIdGroupIterator
            {
                private int currentState;
                private IEnumerable<ElementId> current;
                private int initialThreadId;
                public ParameterIdCollector Owner;
                private IEnumerator<IEnumerable<ElementId>> batches;

                public ElementIdGroupIterator(int state)
                {
                    currentState = state;
                    initialThreadId = Environment.CurrentManagedThreadId;
                }

                bool IEnumerator.MoveNext()
                {
                    if (batches == null)
                    {
                        batches = Owner.EnumerateIdBatches().GetEnumerator();
                    }
                    if (batches.MoveNext())
                    {
                        current = batches.Current;
                        return true;
                    }
                    ((IDisposable)this).Dispose();
                    return false;
                }

                void IDisposable.Dispose()
                {
                    batches?.Dispose();
                    currentState = -1;
                }
            }
        }

        /// <summary>
        /// Enumerates <see cref="GetButtons"/> for Configuration and ServiceIndex.
        /// </summary>
        private sealed partial class FabricationButtonEnumerator
        {
            private IEnumerator<(int, int, FabricationServiceButton)> buttons;

            bool IEnumerator.MoveNext()
            {
                if (buttons == null)
                {
                    buttons = GetButtons(configuration, serviceId).GetEnumerator();
                }
                if (buttons.MoveNext())
                {
                    current = buttons.Current;
                    buttonIndex++;
                    return true;
                }
                ((IDisposable)this).Dispose();
                return false;
            }

            private void ReleaseEnumerator()
            {
                buttons?.Dispose();
                buttons = null;
            }

            (int, int, FabricationServiceButton) IEnumerator<(int, int, FabricationServiceButton)>.Current => current;

            object IEnumerator.Current => current;

            void IEnumerator.Reset()
            {
                throw new NotSupportedException();
            }

            IEnumerator<(int, int, FabricationServiceButton)> IEnumerable<(int, int, FabricationServiceButton)>.GetEnumerator()
            {
                FabricationButtonEnumerator enumerator;
                if (state == -2 && initialThreadId == Environment.CurrentManagedThreadId)
                {
                    state = 0;
                    enumerator = this;
                }
                else
                {
                    enumerator = new FabricationButtonEnumerator(0);
                }
                enumerator.configuration = Configuration;
                enumerator.serviceId = ServiceIndex;
                return enumerator;
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return ((IEnumerable<(int, int, FabricationServiceButton)>)this).GetEnumerator();
            }
        }
    }
}
