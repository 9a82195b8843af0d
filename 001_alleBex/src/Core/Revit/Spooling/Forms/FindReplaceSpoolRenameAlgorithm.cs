/*
 * Lazily builds one proposed rename per selected item by replacing FindText with ReplaceText in
 * the item's current name. Prefab sources use the package display name and other sources use the
 * spool name. MatchCase chooses string.Replace over StringExtensions.ReplaceAll, and each result
 * then goes through RevitExtensions2.SubstituteText.
 */
using System;
using System.Collections.Generic;

using Autodesk.Revit.DB;

namespace alleBex.Core.Revit.Spooling.Forms
{
    internal sealed class FindReplaceSpoolRenameAlgorithm
        : SpoolRenameAlgorithm
    {
        public string FindText { get; set; }
        public string ReplaceText { get; set; }

        public bool MatchCase { get; set; }

        public FindReplaceSpoolRenameAlgorithm()
        {

        }

        /// <summary>
        /// string.Replace throws on a null or empty search string, so preview is reported only when
        /// FindText has text.
        /// </summary>
        public override bool SupportsPreview => !string.IsNullOrEmpty(FindText);        

        public override IEnumerable<SpoolRenameData> GenerateRenames(SpoolRenameDataSource selectedItems)
        {
            foreach((var spool, var packageData) in selectedItems)
            {
                // The flag is read from the source, not the item, and decides whether the package
                // or the spool is recorded and renamed.
                if (selectedItems.IsPreFab)
                {
                    yield return new SpoolRenameData
                    {
                        PreFabPackage = packageData,                       
                        OldName = packageData.BuildDisplayName(),
                        NewName = RevitExtensions2.SubstituteText(this.MatchCase
                                ? packageData.BuildDisplayName().Replace(this.FindText, this.ReplaceText)
                                : StringExtensions.ReplaceAll(packageData.BuildDisplayName(), this.FindText, this.ReplaceText), "")
                    };                    
                }
                else
                {
                    yield return new SpoolRenameData
                    {
                        Spool = spool,                        
                        OldName = spool.SpoolName,
                        NewName = RevitExtensions2.SubstituteText(this.MatchCase
                                ? spool.SpoolName.Replace(this.FindText, this.ReplaceText)
                                : StringExtensions.ReplaceAll(spool.SpoolName, this.FindText, this.ReplaceText), "")
                    };
                }
            }
        }

        /// <summary>
        /// Placeholder indices differ from argument order: FindText "A", MatchCase true and
        /// ReplaceText "B" give Find "A" replace with "B" True.
        /// </summary>
        public override string GetAlgorithmName()
            => string.Format("Find \"{0}\" replace with \"{2}\" {1}", this.FindText, this.MatchCase, this.ReplaceText);
        
    }
}
