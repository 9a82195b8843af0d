/*
 * Defines an abstract base command that lets the user pick host elements and then creates family
 * instances against each picked family instance in one transaction. ExecuteCommand stores the
 * active document and calls the IsPlacementEnabled hook. It then picks elements accepted by
 * IsCandidateHost and calls the IsPostPlacementEnabled hook. It requires FamilyToPlace to be set
 * by then, and for every picked family instance asks GetCreationData for the instances to create.
 * Each created instance is passed to OnInstancePlaced along with its host.
 */
using System.Collections.Generic;
using System.Linq;

using Autodesk.Revit.Attributes;
using Autodesk.Revit.Exceptions;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.DB.Events;
using Autodesk.Revit;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.UI.Events;
using Autodesk.Revit.UI.Selection;
using Autodesk.Revit.DB.Events;
using Autodesk.Revit.ApplicationServices;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using Button = System.Windows.Controls.Button;
using OpenFileDialog = Microsoft.Win32.OpenFileDialog;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Interop;
using System.Windows.Forms;
using MessageBox = System.Windows.MessageBox;
using TextBox = System.Windows.Controls.TextBox;
using ToolTip = System.Windows.Controls.ToolTip;
using FamilyInstanceCreationData = Autodesk.Revit.Creation.FamilyInstanceCreationData;

namespace alleBex
{
    abstract internal class FamilyPlacementCommand : ExternalCommandBase
    {
        /// <summary>
        /// document accessor that allows to refactor by renaming document property   
        /// </summary>
        protected Document Document { get; private set; }

        /// <summary>
        /// Must be non-null once the post-placement hook returns, otherwise ExecuteCommand throws
        /// before opening the transaction; its Name is appended to the transaction name.
        /// </summary>
        private protected FamilySymbol FamilyToPlace { get; set; }

        /// <summary>
        /// Returns true if a host must be picked
        /// </summary>
        abstract private protected bool IsHostRequired { get; }

        /// <summary>
        /// Returns the title shown while picking elements
        /// </summary>
        abstract private protected string PlacementTitle { get; }

        /// <summary>
        /// Returns true if provided element can be picked as a host
        /// </summary>
        /// <returns></returns>
        abstract private protected bool IsCandidateHost(Element element);

        /// <summary>
        /// Creates container for proper placement  
        /// should be overloaded when function is implemented for each of the specific family
        /// </summary>
        abstract private protected FamilyInstanceCreationData[] GetCreationData(FamilyInstance hangerInto);

        /// <summary>
        /// Runs inside the open transaction once per created instance, receiving the picked host
        /// first and the new instance second; the default does nothing.
        /// </summary>
        virtual private protected void OnInstancePlaced(FamilyInstance fi, FamilyInstance swapped)
        {

        }

        /// <summary>
        /// Returning false cancels the command before anything is picked.
        /// </summary>
        virtual private protected bool IsPlacementEnabled()
        {
            return true;
        }

        /// <summary>
        /// Returning false cancels after picking but before the model is changed; it is also the
        /// last point at which FamilyToPlace can be set before the null check.
        /// </summary>
        virtual private protected bool IsPostPlacementEnabled()
        {
            return true;
        }

        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message,
            Autodesk.Revit.DB.ElementSet elements)
        {
            IEnumerable<Element> selected;
            UIDocument uidoc = commandData.Application.ActiveUIDocument;

            // Assigned on every run before any hook is called, so overrides can rely on Document
            // during this execution.
            Document = uidoc.Document;

            if (!IsPlacementEnabled())
            {
                return Result.Cancelled;
            }

            // Wraps IsCandidateHost as the single predicate the selection filter tests.
            Predicate<Element>[] HangarsTested = new Predicate<Element>[1];
            HangarsTested[0] = IsCandidateHost;

            // IsHostRequired and PlacementTitle come from the subclass; a false result from the
            // picker ends the command as cancelled.
            if (!ElementPicker.TryPickElements(new ElementSelectionFilter(HangarsTested), uidoc, IsHostRequired, PlacementTitle, out selected, null, true, false))
            {
                return Result.Cancelled;
            }

            if (!IsPostPlacementEnabled())
            {
                return Result.Cancelled;
            }

            if (FamilyToPlace == null)
            {
                throw new System.InvalidOperationException(StringResource.ReadString(196688));
            }

            // All creations for all hosts share this one transaction.
            RevitExtensions2.Transact(Document, StringResource.ReadString(196803) + FamilyToPlace.Name, () =>
            {
                // Picked elements that are not family instances are skipped without notice.
                var filtered = selected.OfType<FamilyInstance>().ToArray();
                for (int i = 0; i < filtered.Length; i++)
                {
                    var hangerItem = filtered[i];
                    Logger2.Instance.LogDebug(string.Format(StringResource.ReadString(380884), hangerItem.Id));

                    FamilyInstanceCreationData[] creationData = GetCreationData(hangerItem);

                    // If GetCreationData returns two entries, two instances are created and
                    // OnInstancePlaced runs twice with the same host.
                    for (int j = 0; j < creationData.Length; j += 1)
                    {
                        var CreatePlnFamilyHanger = creationData[j];

                        // Each creation is sent alone in a one-item list, so First() is the
                        // instance built from this entry.
                        var structure = new List<FamilyInstanceCreationData>(1) { CreatePlnFamilyHanger };
                        // The as cast yields null if the created element is not a FamilyInstance,
                        // and that null is passed on to OnInstancePlaced.
                        var famin = RevitExtensions2.ToElement(Document.Create.NewFamilyInstances2(structure).First(), Document) as FamilyInstance;

                        OnInstancePlaced(hangerItem, famin);    
                    }
                }
            });

            return Result.Succeeded;
        }
    }
}
