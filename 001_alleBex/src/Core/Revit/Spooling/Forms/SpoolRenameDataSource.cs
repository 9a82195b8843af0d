/*
 * Holds either spools or prefab packages for the rename control, together with the rename manager,
 * and enumerates them as pairs with the unused side null.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Autodesk.Revit.DB;

namespace alleBex.Core.Revit.Spooling.Forms
{
    //This class is used as a data source for the rename control.
    internal sealed partial class SpoolRenameDataSource
        : IEnumerable<(SpoolManagerDataBase, SheetInfo)>
    {
        /// <summary>
        /// Each constructor fills only one of the two arrays and turns null into an empty array;
        /// the other array stays null.
        /// </summary>
        public SpoolRenameDataSource(SpoolRenameManager renamer, SpoolManagerDataBase[] spools)
        {
            Renamer = renamer;
            Spools = spools ?? Array.Empty<SpoolManagerDataBase>();
        }
        
        public SpoolRenameDataSource(SpoolRenameManager renamer, SheetInfo[] prefabs)
        {
            Renamer = renamer;
            PreFabPackages = prefabs ?? Array.Empty<SheetInfo>();
        }

        public SpoolRenameManager Renamer { get; }
        
        public SpoolManagerDataBase[] Spools { get; }
        
        public SheetInfo[] PreFabPackages { get; }

        /// <summary>
        /// IsPreFab decides which array is walked; each element yields (spool, null) or (null,
        /// package), in array order.
        /// </summary>
        public IEnumerator<(SpoolManagerDataBase, SheetInfo)> GetEnumerator()
        {
            if (IsPreFab)
            {
                var packages = PreFabPackages;
                for (int i = 0; i < packages.Length; i++)
                {
                    var pkg = packages[i];
                    yield return (null, pkg);
                }
            }
            else
            {
                var spools = Spools;
                for (int i = 0; i < spools.Length; i++)
                {
                    var spool = spools[i];
                    yield return (spool, null);
                }
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
            => GetEnumerator();
    }
}
