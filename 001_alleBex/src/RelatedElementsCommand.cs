/*
 * A Revit command that narrows a selection by tracing paths between the chosen elements and adding
 * hanger elements to the result. FilterElements walks the input, runs a PathFinder from each
 * source toward candidate targets and keeps the elements on the found path. It gathers these into
 * a result list. The ids it collects are kept in a per-instance set that persists across calls.
 * That set changes how later calls choose their targets and can let them skip the search entirely.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace alleBex
{
    [Autodesk.Revit.Attributes.Transaction(Autodesk.Revit.Attributes.TransactionMode.Manual)]
    [Autodesk.Revit.Attributes.Regeneration(Autodesk.Revit.Attributes.RegenerationOption.Manual)]
    internal sealed class RelatedElementsCommand : PartHangerCommandBase
    {
        /// <summary>
        /// Grows with every full FilterElements run and is never cleared here. Once it is
        /// non-empty, later calls use it as targets and can take the early return.
        /// </summary>
        private readonly HashSet<ElementId> elementIdsInThisSession = new HashSet<ElementId>();
        
        protected override string ButtonText => Holder706.Invoke();
        protected override string DisplayName => InstanceHolder415.Invoke();
        public override Stream IconResource => ReflectionExtensions.OpenEmbeddedResource(AssemblyProvider.Invoke(), StringResource.ReadString(253632));
        public override string HelpUrl => StringResource.ReadString(253671);
        protected override string TransactionName => StaticHolder093.Invoke();
        protected override string NameFormat => NameFormatHolder.Invoke();
        private HashSet<ElementId> ElementIdsInThisSession => elementIdsInThisSession;

        protected override void OnPrepare(ExternalCommandData commandData)
        {
            base.OnPrepare(commandData);
            RegisterPartHangers(SingletonHolder1314.Apply(ColorizerElementLookup.Apply(StaticHolder1164.Apply(SingletonHolder114.Apply(commandData)))));
        }

        protected override Element[] FilterElements(Element[] elements)
        {
            var resultElements = new List<Element>();

            // When the input count equals the configured value and ids were recorded earlier, the
            // input is returned with its hangers unchanged. The session set is not updated on this
            // path.
            if (ElementArrayLengthReader2.GetLength(elements) == ResourceData.ReadInt32(53584)
                && EnumerableExtensions.HasAny(ElementIdsInThisSession))
            {
                return elements.Concat(GetHangerElements(elements)).ToArray();
            }

            // The start index and step both come from resource data, so not every element is
            // necessarily visited.
            for (var index = ResourceData.ReadInt32(53588); index < ElementArrayLengthReader2.GetLength(elements); index += ResourceData.ReadInt32(53596))
            {
                var sourceElement = elements[index];

                // A source that already matches a collected element is skipped, so it does not
                // start a second path search.
                if (resultElements.Any(result =>
                        SingletonHolder04311.Invoke(SingletonHolder1314.Apply(result),
                            SingletonHolder1314.Apply(sourceElement))))
                {
                    continue;
                }

                // Once anything is collected in this call or an earlier one, paths are sought
                // toward those known ids. Otherwise the targets are the input ids that the
                // predicate pairs with the source.
                var candidateIds = ElementIdsInThisSession.Any()
                    || resultElements.Any()
                        ? RevitExtensions2.ToElementIds(resultElements).Union(ElementIdsInThisSession).ToArray()
                        : RevitExtensions2.ToElementIds(elements).Where(elementId => StaticHolder032.Invoke(elementId,
                            SingletonHolder1314.Apply(sourceElement))).
                    ToArray();

                var pathFinder = PathFinder.Create(sourceElement, ResourceData.ReadInt32(53592) != 0,
                    StaticHolder81.Invoke(this).IsMet);
                // Candidates are tried in order and the first non-null path wins. If no candidate
                // yields a path, this throws, and the message names the selection-configuration
                // command.
                var path = candidateIds.Select(candidateId => pathFinder.FindPath(sourceElement, Holder0532.Apply(SingletonHolder0255.Invoke(this), candidateId))).FirstOrDefault(foundPath => foundPath != null)
                    ?.ToList() ?? throw ExceptionFactory.Invoke(Lahar.Invoke(StaticHolder513.Invoke(), new ConfigureSelectionCommand().CommandName));

                // An unusable path element counts as matched only if it corresponds to an existing
                // result. Every usable element gets the same resource-read flag.
                var matchedIds = RevitExtensions2.ToElementIds(path
                    .Where(candidate => !RevitExtensions2.IsUsableElement(candidate)
                        ? resultElements.Any(
                            result => SingletonHolder04311.Invoke(SingletonHolder1314.Apply(result),
                                SingletonHolder1314.Apply(candidate)))
                        : ResourceData.ReadInt32(108948) != 0)).
                ToArray();

                // Only path elements whose matched status equals the configured value are added to
                // the results.
                SelfHolder129.Apply(resultElements,
                    path
                        .Where(candidate => (matchedIds.Contains(SingletonHolder1314.Apply(candidate)) ? 1 : 0) == ResourceData.ReadInt32(108952)));
            }

            // Recording the ids here is what makes later calls target them and lets the early
            // return apply.
            EnumerableExtensions.AddRange(ElementIdsInThisSession, RevitExtensions2.ToElementIds(resultElements));
            return resultElements.Concat(GetHangerElements(resultElements)).ToArray();
        }
    }
}
