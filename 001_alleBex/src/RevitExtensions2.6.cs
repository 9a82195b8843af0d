/*
 * Extension methods for Revit connectors and documents, grouped in a static partial class.
 * Transact and TransactMod let callers change a document whether or not a transaction is already
 * open: inside one they run the work directly or in a SubTransaction, and otherwise they open a
 * Transaction. LoadFamilyIfNeeded uses Transact, so it can be called from either state. The lookup
 * helpers wrap FilteredElementCollector queries for elements, links and families. GetSafePath
 * gives the lower-cased path that the path-based checks compare.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace alleBex
{
    #region Extensions

    internal static partial class RevitExtensions2
    {
        public static bool IsSpudCap(this Connector connector)
        {
            // Connector.Id is an int, so when GetFirstFittingConnector yields null the comparison
            // is against a null int? and the result is false.
            return connector.Id == GetFirstFittingConnector(connector.Owner)?.Id;
        }
        public static bool IsDownBend(this Connector connector, XYZ v)
        {
            // Takes the dot product of the vector from GetDirection(origin, v) with the
            // connector's local Z axis and compares it with a threshold read from ResourceData.
            return GetDirection(connector.Origin, v).DotProduct(connector.CoordinateSystem.BasisZ) > ResourceData.ReadDouble(65992);
        }

        // Document Extensions
        public static string GetSafePath(this Document doc)
        {
            // A null document or null PathName both give "", so callers can use string methods on
            // the result without null checks.
            return (doc?.PathName ?? "").ToLower();
        }

        /// <summary>
        /// Returns whether document is a valid family
        /// </summary>
        public static bool IsValidFamily(this Document doc, bool suppressMessage = false)
        {
            // Only a non-null document that Revit still reports as valid passes; every other case
            // builds a diagnostic message and returns false.
            if (doc == null || !doc.IsValidObject)
            {
                var path = doc != null && doc.IsValidObject ? doc.GetSafePath() : "";
                var extension = Path.GetExtension(path);
                // Each conditional entry is either a styled line or null, and string.Join writes
                // null entries as empty strings.
                var message = $"{alleBexUtils.Style.H2("Document is invalid:")}\n" + string.Join("\n", new string[] {
                doc!=null?alleBexUtils.Style.H4("Invalid Path: " + path):null,
                !string.IsNullOrWhiteSpace(extension) && extension != ".rfa"?alleBexUtils.Style.H4("Invalid extension: " + extension):null,
                doc != null && doc.IsValidObject && path!=doc.Title && !string.IsNullOrWhiteSpace(doc.Title)?alleBexUtils.Style.H4("Title differs from path: " +doc.Title):null,
                doc != null && doc.IsValidObject && doc.IsFamilyDocument == false?alleBexUtils.Style.H4("Document not marked as family."): null,
                Environment.GetEnvironmentVariable("STARTUPPATH")!=null && path!=null && path.Contains(Environment.GetEnvironmentVariable("STARTUPPATH"))?"Document path contains STARTUPPATH: " + Environment.GetEnvironmentVariable("STARTUPPATH"): null});

                // Pass suppressMessage for batch callers that must not block on a modal dialog.
                if (!suppressMessage)
                {
                    TaskDialog.Show("Family Validation", message);
                }

                return false;
            }

            return true;
        }
        public static bool IsFamily(this Document doc)
        {
            // The path is already lower-case, and both the suffix and the StringComparison mode
            // come from resource tables.
            return doc.GetSafePath().EndsWith(StringResource.ReadString(298278), (StringComparison)ResourceData.ReadInt32(66016));
        }

        public static TransactionStatus Transact(this Document doc, String name, Action action)
        {
            // Revit cannot start a Transaction while one is open, so the action runs inside the
            // caller's transaction. RolledBack is returned only to show that no new transaction
            // was committed here.
            if (doc.IsModifiable)
            {
                if (action != null)
                {
                    action();
                }
                return TransactionStatus.RolledBack;
            }
            var t1 = DateTime.Now;
            Action<string> logAction = StaticVariables.UpdatesAction;
            if (logAction != null)
            {
                logAction($"ALLEBEX - Transaction Transact start: {name}");
            }
            var t = new Transaction(doc, name);
            try
            {
                t.Start();
                if (action != null)
                {
                    action();
                }
                // Commit's status is returned as is; the log line is only written after Commit
                // returns. For example, a commit finishing 2.5 s after t1 logs "Time Elapsed:
                // 2.5s".
                var r = t.Commit();
                Action<string> logAction2 = StaticVariables.UpdatesAction;
                if (logAction2 != null)
                {
                    var commitDuration = DateTime.Now - t1;
                    logAction2($"ALLEBEX - Transaction Transact complete: {name} "+$"Time Elapsed: {commitDuration.TotalSeconds}s");
                }
                return r;
            }
            finally
            {
                // If the action throws, the started Transaction is disposed without a commit,
                // which makes Revit roll it back.
                if (t != null)
                {
                    t.Dispose();
                }
            }
        }

        public static bool TransactMod(this Document doc, String name, Func<bool> action)
        {
            if (doc.IsModifiable)
            {
                using (var st = new SubTransaction(doc))
                {
                    st.Start();
                    // When the action returns false, the using block disposes the uncommitted
                    // SubTransaction, which rolls back its changes, and the method returns false.
                    if (action())
                    {
                        st.Commit();
                        return true;
                    }
                }
            }
            else
            {
                using (var tx = new Transaction(doc, name))
                {
                    tx.Start();
                    if (action())
                    {
                        tx.Commit();
                        return true;
                    }
                }
            }

            return false;
        }

        public static FilteredElementCollector GetElements(this Document doc, ElementId ViewId = null, ICollection<ElementId> InstanceIds = null)
        {
            // Explicit InstanceIds take precedence, and ViewId is ignored. Without them, a ViewId
            // that IsValid rejects widens the collector to the whole document.
            if (InstanceIds == null)
            {
                if (!IsValid(ViewId))
                {
                    return new FilteredElementCollector(doc);
                }
                else
                {
                    return new FilteredElementCollector(doc, ViewId);
                }
            }
            else
            {
                return new FilteredElementCollector(doc, InstanceIds);
            }
        }

        public static Dictionary<string, (RevitLinkInstance Instance, Document Document)> GetLinksByTitle(this Document ThisDocument)
        {
            // Links whose document is not loaded give null and are dropped. GetLinks already
            // removes repeated titles, so the dictionary keys come from distinct titles.
            return ThisDocument.GetLinks().Select(l => (Instance: l, Document: l.GetLinkDocument())).Where(l => l.Document != null).OrderBy(l => l.Document.Title).ToDictionary(l => l.Document.Title, l => l);
        }

        public static IEnumerable<RevitLinkInstance> GetLinks(this Document ThisDocument)
        {
            return SequenceIterators.DistinctBy(new FilteredElementCollector(ThisDocument).OfClass(typeof(RevitLinkInstance)).OfCategory(BuiltInCategory.OST_RvtLinks).OfType<RevitLinkInstance>(),
                l => l.GetLinkDocument()?.Title);
        }

        public static RevitLinkInstance GetLinkByDocument(this Document ThisDocument, Document LinkedDocument)
        {
            // A linked document whose path is a prefix of this document's path, including the
            // document itself, has no link instance, so null is returned.
            if (StringExtensions.StartsWithOrdinal(ThisDocument.GetSafePath(), LinkedDocument.GetSafePath()))
            {
                return null;
            }

            // SingleOrDefault throws if more than one link instance resolves to the same document.
            return ThisDocument.GetLinks().SingleOrDefault(l => l.GetLinkDocument()?.Equals(LinkedDocument) == true);
        }

        public static IEnumerable<Family> GetFamilies(this Document ThisDocument)
        {
            // Families are reached through their FamilySymbols, so a family with no symbols is not
            // returned. Each family is kept once, by Id.
            return SequenceIterators.DistinctBy(new FilteredElementCollector(ThisDocument).OfClass(typeof(FamilySymbol)).Cast<FamilySymbol>().Select(fs => fs.Family), f => f.Id);
        }

        public static Family LoadFamilyIfNeeded(this Document doc, string FamilyName, string FilePath, bool Reload = false, IFamilyLoadOptions LoadOptions = null)
        {
            Func<Family> findFamily = () => new FilteredElementCollector(doc).OfClass(typeof(Family)).Cast<Family>().FirstOrDefault(f => f.Name == FamilyName);
            Family family = findFamily();
            // The family is loaded only when it is missing or Reload is set, and only if the file
            // exists. Otherwise the existing family is returned, or null if there is none.
            if (family == null || Reload)
            {
                if (File.Exists(FilePath))
                {
                    doc.Transact("Load Family: " + FamilyName, () =>
                    {
                        if (LoadOptions == null)
                        {
                            doc.LoadFamily(FilePath);
                        }
                        else
                        {
                            doc.LoadFamily(FilePath, LoadOptions, out Family loaded);
                        }
                    });
                    // The family is queried again by name after loading, because the plain
                    // LoadFamily overload does not return it.
                    family = findFamily();
                }
            }

            return family;
        }
    }

    #endregion
}
