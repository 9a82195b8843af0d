using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// Collects the failures of the hash rules while elements change, and reports them once the
    /// changes are done: by rule, each message with the elements it failed for.
    /// </summary>
    internal static class HashErrorReporter
    {
        /// <summary>
        /// Records that the rule failed for the element with the exception's message.
        /// </summary>
        public static void Record(Exception exception, Dictionary<string, Dictionary<string, HashSet<ElementId>>> errors, string ruleLabel, ElementId elementId)
        {
            string key = ruleLabel ?? string.Empty;
            if (!errors.TryGetValue(key, out Dictionary<string, HashSet<ElementId>> messages))
            {
                messages = new Dictionary<string, HashSet<ElementId>>();
                errors.Add(key, messages);
            }
            string message = exception.Message ?? string.Empty;
            if (!messages.TryGetValue(message, out HashSet<ElementId> elementIds))
            {
                elementIds = new HashSet<ElementId>();
                messages.Add(message, elementIds);
            }
            elementIds.Add(elementId);
        }

        /// <summary>
        /// Logs the failures collected for one rule: each message with the ids of its elements.
        /// </summary>
        public static void Report(KeyValuePair<string, Dictionary<string, HashSet<ElementId>>> entry, string commandName, string ruleLabel)
        {
            foreach (KeyValuePair<string, HashSet<ElementId>> failure in entry.Value)
            {
                string elementIds = string.Join(", ", failure.Value.Select(id => id.ToString()));
                Logger2.Instance.LogWarn(string.Concat(commandName, ": ", ruleLabel, ": ", failure.Key, " (", elementIds, ")"));
            }
        }
    }
}
