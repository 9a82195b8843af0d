/*
 * PlacementTask carries a family item and a callback for placing a FamilySymbol. FamilyLoadOptions
 * answers Revit's prompts about a family that already exists by continuing the load and
 * overwriting parameter values. It also records that such a prompt came.
 */
using System;
using Autodesk.Revit.DB;
using Autodesk.Revit.Exceptions;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Events;

namespace alleBex;

internal class PlacementTask : DocumentTask
{
    public override string TaskName => nameof( PlacementTask );

    public FamilyItem? DataItem { get; set; }

    public Action<FamilySymbol>? PlaceOnModelCallback { get; set; }
}

internal class FamilyLoadOptions : IFamilyLoadOptions
{
    /// <summary>
    /// Set only when Revit calls one of the callbacks, which shows the family was already in the
    /// document.
    /// </summary>
    public bool FamilyLoadAttempted { get; set; }


    public bool OnFamilyFound( bool familyInUse, out bool overwriteParameterValues )
    {
        FamilyLoadAttempted = true;
        overwriteParameterValues = true;

        return true;
    }

    public bool OnSharedFamilyFound( Family sharedFamily, bool familyInUse, out FamilySource source,
                                     out bool overwriteParameterValues )
    {
        FamilyLoadAttempted = true;
        // Takes the nested shared family from the family file being loaded.
        source = FamilySource.Family;
        overwriteParameterValues = true;

        return true;
    }
}
