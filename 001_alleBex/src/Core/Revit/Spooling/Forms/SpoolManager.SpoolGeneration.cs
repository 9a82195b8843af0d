/*
 * Nested context and state types hold what the callbacks passed to progress dialogs, Revit
 * transactions and LINQ need. CreateSpools builds one TSpoolData per assembly instance and then
 * collects sheet packages. ProcessSpools walks the selected spools, running each one's processing
 * in its own transaction and generating sheets where allowed. It merges each spool's errors into a
 * shared set, refreshes the row's status, and then validates packages in a single final
 * transaction. The inner objects link upward through Parent, Owner and Context fields, so a
 * callback several levels deep still reaches the manager, the dialog and the shared error set.
 */
#nullable disable
using Autodesk.Revit.DB;
using alleBex.Core.Revit.UI;
using alleBex.Core.Revit.UI.Forms;
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex.Core.Revit.Spooling.Forms
{
  internal sealed partial class SpoolManager<TSpoolData> : SpoolManager where TSpoolData : SpoolManagerDataBase, new()
  {
    private sealed partial class DelegateCache
    {
      /// <summary>
      /// Calls the same SelfHolder1053 delegate as GetSpoolAssemblyCopy, so both return the same
      /// result for the same data.
      /// </summary>
      internal Autodesk.Revit.DB.AssemblyInstance GetSpoolAssembly(TSpoolData spoolData) => SelfHolder1053.Invoke((object) spoolData);

      /// <summary>
      /// Turns "package parameter is null or empty" into 1 or 0 and compares it with an integer
      /// from ResourceData, so which outcome counts as eligible is decided by that stored value.
      /// </summary>
      internal bool IsInstanceEligible(Autodesk.Revit.DB.AssemblyInstance instance) => (StringExtensions.IsNullOrEmpty(PackageController.GetPackageParameterValue(instance)) ? 1 : 0) == ResourceData.ReadInt32(107948);

      internal Autodesk.Revit.DB.AssemblyInstance GetSpoolAssemblyCopy(TSpoolData spoolData) => SelfHolder1053.Invoke((object) spoolData);

      internal void CollectSpoolElementIds(Autodesk.Revit.DB.AssemblyInstance instance) => InstanceHolder884.Invoke(instance);

      /// <summary>
      /// Creates the spool through CreateSpool, then compares its validity (as 1 or 0) with a
      /// stored integer, in the same way as IsInstanceEligible.
      /// </summary>
      internal bool HasValidSpoolElement(TSpoolData spoolData) => (RevitExtensions2.IsValid((Element) spoolData.CreateSpool()) ? 1 : 0) == ResourceData.ReadInt32(107952);

      internal bool IsSheetElement(Autodesk.Revit.DB.ViewSheet sheet) => RevitExtensions2.IsValid(sheet);

      internal void HandleRenameData(SpoolRenameData renameData)
      {
      }

      internal bool IsSpoolElement(Element element) => RevitExtensions2.IsFabricatedOrAccessory(element);

      /// <summary>
      /// The diameter is measured against ViewHolder.CurrentView, so the same element can give a
      /// different value when another view is current.
      /// </summary>
      internal double GetElementValue(Element element) => RevitExtensions2.GetDiameter(element, ViewHolder.CurrentView);
    }

    /// <summary>
    /// The caller must set spoolsInDoc and Manager before CreateSpools runs; sheets is filled by
    /// the method itself.
    /// </summary>
    private sealed class SpoolCreationContext
    {
      public ViewSheet[] sheets;
      public Autodesk.Revit.DB.AssemblyInstance[] spoolsInDoc;
      public SpoolManager<TSpoolData> Manager;

      /// <summary>
      /// Advances the dialog spoolsInDoc.Length + 1 times: once per assembly and once for the
      /// package collection. For example, 4 assemblies give 5 increments.
      /// </summary>
      internal void CreateSpools(ProgressTrackerDialog dialog)
      {
        // Sheets are fetched once and shared by every InitializeSpool call in the loop, not
        // re-read for each spool.
        this.sheets = SpoolManager<TSpoolData>.GetViewSheets();
        Autodesk.Revit.DB.AssemblyInstance[] spoolsInDoc = this.spoolsInDoc;
        for (int index = 0; index < spoolsInDoc.Length; ++index)
        {
          Autodesk.Revit.DB.AssemblyInstance spool = spoolsInDoc[index];
          dialog.SetInfo(Lahar.Call(SelfInstanceHolder053.Call(), SingletonHolder046.Invoke(spool)));
          // Creating the instance relies on the new() constraint on TSpoolData.
          TSpoolData spoolManagerData = Activator.CreateInstance<TSpoolData>();
          spoolManagerData.InitializeSpool(spool, this.sheets);
          // Appends to Manager.SpoolsData; nothing in this method clears the list first.
          this.Manager.SpoolsData.Add(spoolManagerData);
          dialog.Increment();
        }
        dialog.SetInfo(Lahar.Call(SelfHolder70.Call(), ComboBoxValueReader.Invoke(this.Manager.PreFabPackagesTabPage)));
        // The package list is built from the active document, with two flags read from
        // ResourceData and StringHolder.Text as the last argument.
        EnumerableExtensions.AddRange<SheetInfo>(this.Manager.PreFabPackagesData, (IEnumerable<SheetInfo>) SheetInfo.CollectSheets(ColorizerSettingsKey.ActiveDocument, ResourceData.ReadInt32(107964) != 0, ResourceData.ReadInt32(107968) != 0, StringHolder.Text));
        dialog.Increment();
      }
    }

    /// <summary>
    /// spoolsToProcess, packagesToProcess, spoolIdsToBeProcessed, errorMessages and generatedSheets
    /// are set by the caller; errorMessages and generatedSheets gather results across the whole
    /// run.
    /// </summary>
    private sealed class SpoolGenerationContext
    {
      public TSpoolData[] spoolsToProcess;
      public SpoolManager<TSpoolData> Manager;
      public HashSet<string> errorMessages;
      public Autodesk.Revit.DB.ElementId[] spoolIdsToBeProcessed;
      public List<Autodesk.Revit.DB.ViewSheet> generatedSheets;
      public SheetInfo[] packagesToProcess;

      internal void ProcessSpools(ProgressTrackerDialog dialog)
      {
        // One validation context serves every spool, so each SpoolProcessingState reaches the
        // dialog and this run context through its Parent link.
        SpoolManager<TSpoolData>.PackageValidationContext validationContext = new SpoolManager<TSpoolData>.PackageValidationContext();
        validationContext.Context = this;
        validationContext.dialog = dialog;
        TSpoolData[] spoolsToProcess = this.spoolsToProcess;
        for (int index = 0; index < spoolsToProcess.Length; ++index)
        {
          SpoolManager<TSpoolData>.SpoolProcessingState processingState = new SpoolManager<TSpoolData>.SpoolProcessingState();
          processingState.Parent = validationContext;
          processingState.spoolManagerData = spoolsToProcess[index];
          processingState.Parent.dialog.SetInfo(Lahar.Call(InstanceHolder1323.Call(), InstanceHolder0357.Invoke((object) processingState.spoolManagerData)));
          // Each spool's rename work runs in a separate transaction, so its changes are committed
          // on their own before sheet generation starts.
          RevitExtensions2.Transact(ColorizerSettingsKey.ActiveDocument, SingletonHolder055.Call(StringResource.ReadString(380962), InstanceHolder0357.Invoke((object) processingState.spoolManagerData), StringResource.ReadString(380973)), new System.Action(processingState.ProcessSpool));
          // Spools whose data does not allow sheet generation skip straight to the status update.
          if (processingState.spoolManagerData.CanGenerateSheet)
          {
            SpoolManager<TSpoolData>.SheetGenerationState generationState = new SpoolManager<TSpoolData>.SheetGenerationState();
            generationState.Owner = processingState;
            // A new generator is built for each spool from two values taken from that spool's
            // data.
            generationState.generator = ServiceHolder23.Invoke(Holder934.Call(), ColorizerSettingsKey.ActiveDocument, Holder1254.Invoke((object) generationState.Owner.spoolManagerData), Holder1163.Invoke((object) generationState.Owner.spoolManagerData));
            // Sheets are added to the generated list only when generation succeeds; on failure the
            // returned message is added to the spool's own error set and the spool still gets its
            // status updated below.
            if (generationState.generator.TryExecute(out string str, new System.Action(generationState.GenerateSheets), new System.Action(generationState.FinalizeSpool), new System.Action(generationState.generator.GenerateViews), ResourceData.ReadInt32(107976) != 0))
              ViewSheetListAdd.Invoke(this.generatedSheets, SpoolSheetHolder.Invoke((object) generationState.Owner.spoolManagerData));
            else
              Calendar2.Invoke(processingState.spoolErrors, str);
          }
          // Error text shown for a spool is only the messages from this spool; they then join the
          // run's shared set. An empty set yields StringHolder.Text.
          string str1 = processingState.spoolErrors.Any<string>() ? StringExtensions2.JoinWith((IEnumerable<string>) processingState.spoolErrors, LineSeparatorProvider.Call()) : StringHolder.Text;
          // The shared set is a HashSet, so a message repeated by several spools is kept only
          // once.
          EnumerableExtensions.AddRange<string>(this.errorMessages, (IEnumerable<string>) processingState.spoolErrors);
          // The change state depends only on whether the joined error text is non-empty.
          ChangeTrackerState cts = (ChangeTrackerState) (!StringExtensions.IsNullOrEmpty(str1) ? ResourceData.ReadInt32(107984) : ResourceData.ReadInt32(107980));
          // The spool data is re-initialized from its assembly and a fresh sheet list, so the row
          // reflects sheets created in this iteration. The status set next is applied after this
          // reset.
          processingState.spoolManagerData.InitializeSpool(SelfHolder1053.Invoke((object) processingState.spoolManagerData), SpoolManager<TSpoolData>.GetViewSheets());
          ChangeTrackerGrid.SetPendingActionText((IStatusProvider) processingState.spoolManagerData, str1);
          ChangeTrackerGrid.SetChangeState((IStatusProvider) processingState.spoolManagerData, cts);
          processingState.Parent.dialog.Increment();
        }
        // Packages are validated once, after all spools, inside one transaction named from the
        // package tab page value.
        RevitExtensions2.Transact(ColorizerSettingsKey.ActiveDocument, Canyon3.Call(StringResource.ReadString(380996), ComboBoxValueReader.Invoke(this.Manager.PreFabPackagesTabPage)), new System.Action(validationContext.ValidatePackages));
        // The package grid is refreshed from PreFabPackagesData after validation has run.
        ChangeTrackerGrid.RefreshTrackedItems<SheetInfo>(this.Manager.PreFabPackagesGridView, this.Manager.PreFabPackagesData);
      }
    }

    private sealed class PackageValidationContext
    {
      public ProgressTrackerDialog dialog;
      public SpoolManager<TSpoolData>.SpoolGenerationContext Context;

      internal void ValidatePackages()
      {
        foreach (SheetInfo package in this.Context.packagesToProcess)
        {
          this.dialog.SetInfo(Lahar.Call(InstanceHolder1323.Call(), Alert.Invoke(package)));
          // The failure message is built from the tab page value, not from the package, so several
          // failing packages collapse into one entry in the error set.
          if (!package.ValidateSpool(null, ResourceData.ReadInt32(107996) != 0))
          {
            Calendar2.Invoke(this.Context.errorMessages, Lahar.Call(HolderAA.Call(), ComboBoxValueReader.Invoke(this.Context.Manager.PreFabPackagesTabPage)));
          }
          this.dialog.Increment();
        }
      }
    }

    private sealed class SpoolProcessingState
    {
      public TSpoolData spoolManagerData;
      public SpoolManager<TSpoolData>.PackageValidationContext Parent;
      /// <summary>
      /// Each spool gets its own fresh error set, which ProcessSpools reads after the transaction.
      /// </summary>
      public HashSet<string> spoolErrors = new HashSet<string>();

      internal void ProcessSpool()
      {
        Autodesk.Revit.DB.AssemblyInstance spool = SelfHolder1053.Invoke((object) this.spoolManagerData);
        HashSet<string> result;
        HashSet<string> errors;
        // Rename errors are copied only when validation returns false; result is read afterwards
        // in either case.
        if (!this.spoolManagerData.ValidateRename(this.Parent.Context.Manager.SpoolingConfigurationData, out result, out errors))
          EnumerableExtensions.AddRange<string>(this.spoolErrors, (IEnumerable<string>) errors);
        // A change event is raised only when the rename produced entries; it passes the spool's
        // assembly and no element list.
        if (result.Any<string>())
        {
          SpoolManagerBase.RaiseSpoolChanged(ColorizerSettingsKey.ActiveDocument, new SpoolManagerBase.SpoolChangedEventArgs((SpoolManagerBase.SpoolAction) ResourceData.ReadInt32(108004), spool, (IEnumerable<Autodesk.Revit.DB.Element>) null, (IEnumerable<string>) result));
        }
      }
    }

    private sealed class SheetGenerationState
    {
      public AssemblyViewSpooler generator;
      public SpoolManager<TSpoolData>.SpoolProcessingState Owner;

      /// <summary>
      /// Gives the generator the assembly, a value from the spool data, and the element ids of the
      /// whole run, not just this spool.
      /// </summary>
      internal void GenerateSheets() => this.generator.SetSpoolContext(SelfHolder1053.Invoke((object) this.Owner.spoolManagerData), InstanceHolder0357.Invoke((object) this.Owner.spoolManagerData), this.Owner.Parent.Context.spoolIdsToBeProcessed);

      /// <summary>
      /// Runs as the second action passed to TryExecute, after GenerateSheets.
      /// </summary>
      internal void FinalizeSpool() => this.generator.AttachSpoolManager(this.Owner.spoolManagerData);
    }

    private sealed class PackageNameFilter
    {
      public string packageName;

      /// <summary>
      /// Matching is an exact ordinal test, so a package name does not match a longer name that
      /// starts with it.
      /// </summary>
      internal bool MatchesPackageName(TSpoolData spoolData) => string.Equals(SlotHolder0552.Invoke((object) spoolData), this.packageName, StringComparison.Ordinal);
    }

    /// <summary>
    /// getTitleBlock and getTitleBlockType are evaluated once per selected package to pick the
    /// title block inputs for RenamePackage.
    /// </summary>
    private sealed class GenerateContext
    {
      public SheetInfo[] selectedPackages;
      public Func<SheetInfo, string> getTitleBlock;
      public Func<SheetInfo, string> getTitleBlockType;
      public List<Autodesk.Revit.DB.ViewSheet> generatedSheets;
      public SpoolManager<TSpoolData> Manager;

      internal void GenerateSelectedSheets(ProgressTrackerDialog dialog)
      {
        foreach (SheetInfo selectedPackage in this.selectedPackages)
        {
          dialog.SetInfo(Lahar.Call(InstanceHolder1323.Call(), Alert.Invoke(selectedPackage)));
          // A failure on one package is logged and shown as an error, then the loop moves on; the
          // dialog still advances for that package.
          try
          {
            // The sheet is recorded, and its spools' change state cleared, only when RenamePackage
            // returns true.
            if (SpoolManager<TSpoolData>.RenamePackage(selectedPackage, InstanceHolder0245.Invoke(this.getTitleBlock, selectedPackage), InstanceHolder0245.Invoke(this.getTitleBlockType, selectedPackage)))
            {
              ViewSheetListAdd.Invoke(this.generatedSheets, LagoonSlot.Invoke(selectedPackage));
              IEnumerable<TSpoolData> source = this.Manager.GetSpoolsForPackage(Alert.Invoke(selectedPackage));
              // The clearing delegate is created on first use and cached in a static field, so
              // later packages reuse it.
              SequenceIterators.ForEach<TSpoolData>(source, SpoolManager<TSpoolData>.DelegateCache.SpoolChangeClearer ?? (SpoolManager<TSpoolData>.DelegateCache.SpoolChangeClearer = new Action<TSpoolData>(SpoolManager<TSpoolData>.DelegateCache.Instance.ClearSpoolChangeState)));
            }
          }
          catch (Exception ex)
          {
            StaticHolder91.Call().LogError(ex);
            Dialogs.ShowError(SingletonHolder055.Call(Lahar.Call(FormatHolder.Call(), Alert.Invoke(selectedPackage)), StringResource.ReadString(1349), InstanceHolder063.Invoke(ex)), StringHolder.Text);
          }
          dialog.Increment();
        }
      }
    }

    private sealed class CreatePackageContext
    {
      public string packageName;

      /// <summary>
      /// Writes packageName into the spool data through EagerGrove; RemoveSpoolData uses the same
      /// call to write StringHolder.Text.
      /// </summary>
      internal void AssignPackageName(TSpoolData spoolData) => EagerGrove.Invoke((object) spoolData, this.packageName);
    }

    private sealed class PackageDeletionContext
    {
      public SheetInfo[] packagesToDelete;
      public SpoolManager<TSpoolData> Manager;
      public Action<Autodesk.Revit.DB.AssemblyInstance> RemoveCallback;

      /// <summary>
      /// For each package, in order: close its views by name, remove it from PreFabPackagesData,
      /// validate it, then process each of its assemblies.
      /// </summary>
      internal void DeletePackages()
      {
        foreach (SheetInfo package in this.packagesToDelete)
        {
          AssemblyViewPackage.CloseViewsByName(ColorizerSettingsKey.ActiveDocument, Alert.Invoke(package));
          SingletonHolder0918.Invoke(this.Manager.PreFabPackagesData, package);
          package.ValidateSpool(null, ResourceData.ReadInt32(108020) != 0);
          Autodesk.Revit.DB.AssemblyInstance[] assemblies = InstanceHolder0242.Invoke(package);
          Action<Autodesk.Revit.DB.AssemblyInstance> action = this.RemoveCallback;
          if (action == null)
          {
            // The removal callback is created on the first package and stored in RemoveCallback
            // for the rest.
            action = this.RemoveCallback = new Action<Autodesk.Revit.DB.AssemblyInstance>(this.RemoveSpoolData);
          }
          SequenceIterators.ForEach<Autodesk.Revit.DB.AssemblyInstance>((IEnumerable<Autodesk.Revit.DB.AssemblyInstance>) assemblies, action);
        }
      }

      internal void RemoveSpoolData(Autodesk.Revit.DB.AssemblyInstance spool)
      {
        SpoolManager<TSpoolData>.SpoolMatchFilter matchFilter = new SpoolManager<TSpoolData>.SpoolMatchFilter();
        matchFilter.spool = spool;
        // Enumerable.First throws InvalidOperationException if no entry in SpoolsData matches the
        // assembly.
        EagerGrove.Invoke((object) System.Linq.Enumerable.First<TSpoolData>((IEnumerable<TSpoolData>) this.Manager.SpoolsData, new Func<TSpoolData, bool>(matchFilter.MatchesSpool)), StringHolder.Text);
      }
    }

    private sealed class SpoolMatchFilter
    {
      public Autodesk.Revit.DB.AssemblyInstance spool;

      /// <summary>
      /// A spool matches when SingletonHolder04311 accepts the value taken from the spool data
      /// together with the value taken from the assembly.
      /// </summary>
      internal bool MatchesSpool(TSpoolData spoolData) => SingletonHolder04311.Call(BriskIslandHolder.Invoke((object) spoolData), SingletonHolder1314.Invoke(this.spool));
    }

    private sealed partial class DeleteContext
    {
      public TSpoolData[] spoolsToDelete;
      public SpoolManager<TSpoolData> Manager;
    }
  }
}
