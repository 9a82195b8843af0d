/*
 * Nested helpers for the HangerConfiguration form: a tab-change handler that can refresh deck
 * types, an element filter keyed on a stored embed type string, a collector that gathers deck
 * types from linked documents into one shared set, and a checker that tests service names and
 * hanger specifications. Each helper reads its public fields directly, so callers must set them
 * before calling its methods.
 */
using alleBex.Core.Revit;
using Autodesk.Revit.DB;
using DevExpress.XtraTab;
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex.Mechanical.Revit.HangerPlacement.Forms
{
    internal sealed partial class HangerConfiguration : ValidatableForm, IConfigurationProvider<HangerConfigurationData>, ICommandInfo
    {
        internal enum ConfigurationTab
        {
            Default,
            HangerConfiguration,
            EmbedConfiguration,
            HangerOptions
        }

        internal sealed partial class FormBinding
        {
            internal void HandleTabPageChanged(object sender, TabPageChangedEventArgs e)
            {
                // The pending-refresh flag is tested first, so the page check against the owner's
                // EmbedConfigurationTabPage runs only while a refresh is pending.
                if (this.refreshDeckTypeDataRequired && YokeSlot.Invoke(TabPageEventReader.Invoke(e), this.Owner.EmbedConfigurationTabPage))
                {
                    // The flag is reset from a stored resource value before refreshing, so whether
                    // later tab changes refresh again depends on that value.
                    this.refreshDeckTypeDataRequired = ResourceData.ReadInt32(110484) != 0;
                    this.Owner.RefreshDeckTypes();
                }
            }

            internal void UpdateRodEmbedRow(RodEmbedData rodEmbed, int hangerIdentifier)
            {
                this.Owner.UpdateRodEmbedDepth(SpoolWriter.Invoke(this.Owner.RodEmbedGridView, hangerIdentifier), SingletonHolder0488.Invoke(rodEmbed));
            }
        }

        internal sealed class EmbedTypeFilter
        {
            public EmbedTypeFilter()
            {
            }

            internal bool MatchesEmbedType(Element element)
            {
                // embedType must be assigned beforehand, as it is passed straight into the
                // comparison.
                return SingletonHolder0136.Resolve(SingletonHolder046.Invoke(element), this.embedType);
            }

            public string embedType;
        }

        internal sealed class LinkedModelCollector
        {
            public LinkedModelCollector()
            {
            }

            internal bool IsLinkedModelSelected(KeyValuePair<string, ValueTuple<RevitLinkInstance, Document>> linkedModel)
            {
                // Enumerable.Contains throws on a null array, so linkedModelSources must be
                // assigned before filtering.
                return this.linkedModelSources.Contains(InstanceHolder0711.Resolve(ref linkedModel));
            }

            internal void CollectDeckTypes(KeyValuePair<string, ValueTuple<RevitLinkInstance, Document>> linkedModel)
            {
                // Item2 is the linked Document; because deckTypes is a HashSet, a deck type found
                // in several linked documents is stored once.
                EnumerableExtensions.AddRange(this.deckTypes, HangerConfiguration.DeckTypeReader(HolderCypress.Resolve(ref linkedModel).Item2));
            }

            public HashSet<string> deckTypes;

            public string[] linkedModelSources;
        }

        internal sealed class ServiceAvailabilityChecker
        {
            public ServiceAvailabilityChecker()
            {
            }

            internal bool IsServiceConfigured(string serviceName)
            {
                // The boolean is mapped to 1 or 0 and compared with a stored resource integer, so
                // which outcome counts as configured depends on that value.
                return (InstanceHolder0398.Invoke(InstanceHolder08113.Resolve(this.Configuration), serviceName) ? 1 : 0) == ResourceData.ReadInt32(110488);
            }

            internal bool IsSpecificationUnavailable(HangerSpecificationData hanger)
            {
                // Same 1-or-0 comparison as above, here against a different stored value.
                return (InstanceHolder0398.Invoke(this.servicesConfiguredButNotAvailable, InstanceHolder1338.Invoke(hanger)) ? 1 : 0) == ResourceData.ReadInt32(110492);
            }

            public HangerConfiguration Configuration;

            public List<string> servicesConfiguredButNotAvailable;
        }
    }
}
