/*
 * Computes and applies in-order renames for spools or prefab packages. GenerateRenames builds the
 * rename list: the chosen items first, in source order, then existing items whose names would
 * clash with a new name, each given the next number derived from StartingValue. ApplyRenames
 * replays that numbering. When a new name collides with a name that stays, it moves on to later
 * numbers for that entry and for every entry after it. Both methods parse a prefix and counter
 * from StartingValue and share them with their local functions.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex.Core.Revit.Spooling.Forms
{
    internal sealed class InOrderSpoolRenameAlgorithm : SpoolRenameAlgorithm
    {
        public InOrderSpoolRenameAlgorithm() { }

        /// <summary>
        /// Parsed into a prefix and a number at the start of both GenerateRenames and ApplyRenames,
        /// so both calls must see the same value for their numbering to line up.
        /// </summary>
        public string StartingValue { get; set; }
        public override bool SupportsPreview
        {
            get => true;
        }
        
        public override IEnumerable<SpoolRenameData> GenerateRenames(SpoolRenameDataSource spoolDataSource)
        {
            // Numbering restarts from StartingValue on every call; prefix and number are captured
            // by the local functions below, which move number on after each entry they add.
            SpoolNameFormatter.TryParseStartingValue(StartingValue, out var prefix, out var number);
            var toRename = new List<SpoolRenameData>();
            
            if (spoolDataSource.IsPreFab)
            {
                // Selected items are added first, in source order, each taking the current number.
                SequenceIterators.ForEach(spoolDataSource.PreFabPackages, AddPackage);

                // Other existing items of the same kind are then pulled in, ordered by name. The
                // filters run lazily during this loop, so an item added here can make a later one
                // count as conflicting. Cast requires each provider that passes the filters to be
                // a SheetInfo.
                foreach (var pkg in OrderProviders(spoolDataSource.Renamer.AllPreFabPackages).Cast<SheetInfo>())
                    AddPackage(pkg);
            }
            else
            {
                SequenceIterators.ForEach(spoolDataSource.Spools, AddSpool);

                foreach (var spool in OrderProviders(spoolDataSource.Renamer.AllSpools).Cast<SpoolManagerDataBase>())
                    AddSpool(spool);
            }

            return toRename.AsEnumerable();

            IEnumerable<IRenamerNameProvider> OrderProviders(IRenamerNameProvider[] providers)
            {
                // Keeps providers whose current name begins some planned new name and that are not
                // themselves already being renamed; these are the items that would otherwise
                // clash.
                return providers
                    .OrderBy(p => p.NameSource)
                    .Where(HasRenameConflict)
                    .Where(IsNotUsedByRenames);
            }

            bool HasRenameConflict(IRenamerNameProvider existing)
            {
                return toRename.Any(r => StringExtensions.StartsWithOrdinal(r.NewName, existing.NameSource));
            }

            bool IsNotUsedByRenames(IRenamerNameProvider existing)
            {
                return EnumerableExtensions.None(toRename, r => StringExtensions.StartsWithOrdinal(r.OldName, existing.NameSource));
            }

            void AddPackage(SheetInfo pkg)
            {
                toRename.Add(new SpoolRenameData
                {
                    PreFabPackage = pkg,
                    OldName = pkg.BuildDisplayName(),
                    NewName = SpoolNameFormatter.FormatName(pkg.GetAllElements(true), prefix, number),
                });
                // The returned value becomes the number for the next entry.
                number = StringExtensions.PadLeftWithSpaces(number);
            }

            void AddSpool(SpoolManagerDataBase spool)
            {
                toRename.Add(new SpoolRenameData
                {
                    Spool = spool,
                    OldName = spool.SpoolName,
                    NewName = SpoolNameFormatter.FormatName(RevitExtensions2.GetAssemblyMembers(spool.Spool), prefix, number),
                });
                number = StringExtensions.PadLeftWithSpaces(number);
            }
        }
        
        public override void ApplyRenames(SpoolRenameManager spoolRenameManager, SpoolRenameData[] renameInfo)
        {
            SpoolNameFormatter.TryParseStartingValue(StartingValue, out var prefix, out var number);
            // Moves the counter past one value per entry, so any reassigned numbers start after
            // those GenerateRenames would hand out for a list of this length.
            for (int k = 0; k < renameInfo.Length; k += 1)
                number = StringExtensions.PadLeftWithSpaces(number);
            
            for (int i = 0; i < renameInfo.Length; i += 1) {
                var node = renameInfo[i];
                IRenamerNameProvider[] items;
                if (node.IsPreFab) {
                    items = spoolRenameManager.AllPreFabPackages;
                } else {
                    items = spoolRenameManager.AllSpools;
                }
                // Names of existing items of the same kind that are not being renamed, meaning no
                // entry's old name starts with them; a new name equal to one of these would clash.
                var existingNames = EnumerableExtensions.ToHashSet(items
                    .Where(IsInRenameInfo)
                    .Select(s => s.NameSource));
                AssignNames(node, existingNames, i);
            }

            bool IsInRenameInfo(IRenamerNameProvider existing)
            {
                return EnumerableExtensions.None(renameInfo, r => StringExtensions.StartsWithOrdinal(r.OldName, existing.NameSource));
            }

            void AssignNames(SpoolRenameData target, HashSet<string> takenNames, int index)
            {
                var recheck = false;
                // Keeps drawing fresh numbers until the name is free; each try uses up one counter
                // value.
                while (takenNames.Contains(target.NewName))
                {
                    recheck = true;
                    AssignNumberedName(target, target.IsPreFab);
                }

                // Once one entry is renumbered, every later entry is renumbered from the same
                // counter so the sequence stays in order. For example, if entry A clashes, entries
                // B and C then get the values that follow A's final number.
                if (recheck)
                {
                    for (int j = index + 1; j < renameInfo.Length; j += 1)
                        AssignNumberedName(renameInfo[j], renameInfo[j].IsPreFab);
                }
            }

            void AssignNumberedName(SpoolRenameData target, bool isPreFab)
            {
                // The counter goes through PadLeftWithZeros here rather than PadLeftWithSpaces;
                // isPreFab decides whether package elements or the spool's assembly members feed
                // the formatter.
                number = StringExtensions.PadLeftWithZeros(number, '0');
                target.NewName = isPreFab ?
                    SpoolNameFormatter.FormatName(target.PreFabPackage.GetAllElements(true), prefix, number) :
                    SpoolNameFormatter.FormatName(RevitExtensions2.GetAssemblyMembers(target.Spool.Spool), prefix, number);
            }
        }

        public override string GetAlgorithmName()
        {
            // The resource text receives StartingValue as its format argument.
            return string.Format(SpoolRenameResources.InOrderDescription, StartingValue);
        }
    }
}
