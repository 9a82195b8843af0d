/*
 * Copies named parameter values onto each destination element that passes
 * CopyCache.IsTargetElement, from the element Cluster.Call returns for the copier. It logs each
 * element and each parameter name, and afterwards calls the completion callback once.
 * CopyParameters creates one CopyContext per destination, binding that element and its owner to
 * SetParameterValue, which hands each name to RevitExtensions2.CopyParameterValue. CopyCache keeps
 * its predicate and log delegate in static fields filled on first use.
 */
using Talnelia.Autodesk.Revit.PublicDefinitions;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    internal sealed class ParameterCopier2
    {
        public Element SourceElement { get; set; }

        public Element[] DestinationElements { get; set; }

        public IEnumerable<string> ParameterNames { get; set; }

        public Action<ParameterCopier2> OnCopyComplete { get; set; }

        public void CopyParameters()
        {
            Element[] destinations = FernNookHolder.Call(this);
            Func<Element, bool> predicate = CopyCache.filterPredicate ?? (CopyCache.filterPredicate = CopyCache.Instance.IsTargetElement);
            IEnumerator<Element> enumerator = ServiceHolder412.Invoke(destinations.Where(predicate));
            try
            {
                while (ViewFilter.Invoke(enumerator))
                {
                    // A new context per destination, since the SetParameterValue delegate below
                    // binds to this context's element.
                    CopyContext context = new CopyContext();
                    context.owner = this;
                    context.element = SingletonHolder0469.Invoke(enumerator);
                    // Logs one line per destination, formatted from three values read from the
                    // element.
                    StaticHolder91.Call().LogInfo(NameQuoter.Call(StringResource.ReadString(19341), SingletonHolder046.Invoke(context.element), SharedHolder332.Invoke(InstanceHolder9.Invoke(context.element)), SingletonHolder1314.Invoke(context.element)));
                    // WithEach pairs each name from InstanceHolder0936.Call(this) with the cached
                    // LogMessage delegate, and ForEach passes each name to SetParameterValue.
                    SequenceIterators.ForEach<string>(SequenceIterators.WithEach<string>(InstanceHolder0936.Call(this), CopyCache.logAction ?? (CopyCache.logAction = CopyCache.Instance.LogMessage)), new Action<string>(context.SetParameterValue));
                }
            }
            finally
            {
                if (enumerator != null)
                {
                    InstanceHolder0177.Invoke(enumerator);
                }
            }
            // Runs after the finally block, so only when the loop completes without throwing; a
            // null callback is skipped.
            Action<ParameterCopier2> onCopyComplete = InstanceHolder05011.Call(this);
            if (onCopyComplete != null)
            {
                InstanceHolder1154.Invoke(onCopyComplete, this);
            }
        }

        [Serializable]
        internal sealed class CopyCache
        {
            internal bool IsTargetElement(Element element)
            {
                return SingletonHolder12313.Invoke(element);
            }

            internal void LogMessage(string parameterName)
            {
                StaticHolder91.Call().LogInfo(Canyon3.Call(StringResource.ReadString(375162), parameterName));
            }

            /// <summary>
            /// Assigned IsTargetElement on the first CopyParameters call and reused afterwards;
            /// logAction is filled the same way with LogMessage.
            /// </summary>
            public static Func<Element, bool> filterPredicate;

            public static Action<string> logAction;

            public static readonly ParameterCopier2.CopyCache Instance = AmberBeacon2.Call();
        }

        private sealed class CopyContext
        {
            internal void SetParameterValue(string parameterName)
            {
                // Both copy options come from stored values and are the same for every name; the
                // returned flag is discarded, so a false result does not stop the loop.
                bool flag = RevitExtensions2.CopyParameterValue(Cluster.Call(owner), element, parameterName, ResourceData.ReadInt32(97820) != 0, (ParameterScope)(byte)ResourceData.ReadInt32(97824));
            }

            public Element element;

            public ParameterCopier2 owner;
        }
    }
}
