/*
 * Finds the faults in a system type configuration, one family list at a time, and shows them all
 * in one error dialog titled with the form's text. The checks run lazily as an iterator, and
 * DisplayDataErrors gathers them into an array first so that no dialog appears when nothing is
 * wrong.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex.Core.Revit.SystemFamilies.Forms
{
    /// <summary>
    /// Shows what is wrong in a system family configuration: types without a name, and names
    /// listed twice in one system family.
    /// </summary>
    internal static class DataErrorDisplayForm
    {
        internal static void DisplayDataErrors(ValidatableForm form, SystemTypeConfiguration configuration)
        {
            string[] errors = GetDataErrors(configuration).ToArray();
            if (errors.Length > 0)
            {
                Dialogs.ShowError(string.Join(Environment.NewLine, errors), form.Text);
            }
        }

        internal static IEnumerable<string> GetDataErrors(SystemTypeConfiguration configuration)
        {
            // The ten lists are checked in this order, which is also the order the messages appear
            // in.
            var families = new[]
            {
                configuration.ConduitTypes, configuration.CableTrayTypes, configuration.BuswayTypes, configuration.MCCableTypes,
                configuration.FlexConduitTypes, configuration.PathwayTypes, configuration.DuctTypes, configuration.FlexDuctTypes,
                configuration.PipeTypes, configuration.FlexPipeTypes
            };

            // A null list is skipped rather than raising an error.
            foreach (SystemTypeDataEntry[] entries in families.Where(entries => entries != null))
            {
                // At most one missing-name message is given per list, however many entries lack a
                // name; a null entry counts as nameless.
                if (entries.Any(entry => string.IsNullOrWhiteSpace(entry?.TypeName)))
                {
                    yield return Properties.Resources.SystemTypeNameMissingMessage;
                }

                // Names are compared exactly, case and spaces included, so "A", "A", "a" gives one
                // message, for "A".
                foreach (var repeated in entries.Where(entry => !string.IsNullOrWhiteSpace(entry?.TypeName)).GroupBy(entry => entry.TypeName).Where(group => group.Count() > 1))
                {
                    // The repeated name is appended straight after the message text, with no
                    // separator added.
                    yield return string.Concat(Properties.Resources.SystemTypeNameRepeatedMessage, repeated.Key);
                }
            }
        }
    }
}
