/*
 * Handles package naming and spool set creation for one Revit document. A cached AssemblyPackage
 * is filled from a dialog the first time a name is needed. SelectPackageName then raises its
 * number until the name no longer matches one stored on an assembly, saving each step into the
 * document's spool settings. ClearPackageSettings empties the cache, and static helpers read, set
 * and bind the package parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Talnelia.Autodesk.Revit.PublicDefinitions;
using alleBex.Core.Revit;
using alleBex.Core.Revit.Spooling;
using alleBex.Core.Revit.Spooling.Forms;

namespace alleBex
{
    internal sealed class PackageController
    {
        public const string PackageIdParameter = "eV_PackageId";
        public const string PackageLevelParameter = "eV_PackageLevel";
        public const string PackageConditionParameter = "eV_PackageCondition";
        public const string PackageStatusParameter = "eV_PackageStatus";
        public const string PrefabPrefix = "(PFP) ";

        private readonly Document document;
        /// <summary>
        /// Null until GetPackageName gets a package from the dialog or a caller assigns one;
        /// SetPackageParameter needs it set.
        /// </summary>
        private AssemblyPackage packageSettings;
        private readonly SpoolGenerationData settings;
        private readonly IWin32Window dialogOwner;

        /// <summary>
        /// Construct a package controller.
        /// </summary>
        /// <param name="doc">Document.</param>
        /// <param name="settings">Spool generation settings.</param>
        /// <param name="owner">Form owner.</param>
        public PackageController(Document doc, SpoolGenerationData settings, ValidatableForm owner)
        {
            document = doc;
            this.settings = settings;
            IWin32Window formOwner = owner;
            // A null form owner is replaced by the default owner before any dialog is shown.
            dialogOwner = formOwner ?? ColorizerSettingsKey.DefaultOwner;
        }

        #region Private Properties
        /// <summary>
        /// Revit document.
        /// </summary>
        private Document Document
        {
            get { return document; }
        }
        /// <summary>
        /// Package settings
        /// </summary>
        public AssemblyPackage PackageSettings
        {
            get { return packageSettings; }
            set { packageSettings = value; }
        }
        /// <summary>
        /// Spool generation settings.
        /// </summary>
        private SpoolGenerationData Settings
        {
            get { return settings; }
        }
        /// <summary>
        /// Form owner.
        /// </summary>
        private IWin32Window DialogOwner
        {
            get { return dialogOwner; }
        }
        #endregion

        #region Public Method Definitions
        public string SelectPackageName()
        {
            var spool = GetPackageName();
            // A null or empty name means the dialog was cancelled or gave no name, and the caller
            // gets null.
            if (StringExtensions.IsNullOrEmpty(spool))
                return null;

            var renamed = ResourceData.ReadInt32(45276) != 0;
            var fileNo = spool;
            // Existing names and candidates both pass through Holder742.Invoke before comparison;
            // the set is built once and is not updated inside the loop.
            var numbers = EnumerableExtensions.ToHashSet(PackageSettings.GetAssemblyNames(ColorizerSettingsKey.ActiveDocument).Select(n => Holder742.Invoke(n)));
            // Each pass increments the number, stores it and rebuilds the name; if the first two
            // candidates are taken, the loop runs twice.
            while (numbers.Contains(Holder742.Invoke(spool)))
            {
                renamed = ResourceData.ReadInt32(45280) != 0;
                SetPackageParameter();
                spool = GetPackageName();
            }

            // The warning shows both the first name tried and the final one.
            if (renamed)
                Dialogs.ShowWarning(MessageFormatter.Invoke(ServiceHolder89.Invoke(), fileNo, spool), StringHolder.Text);

            return spool;
        }
        public void ClearPackageSettings()
        {
            PackageSettings = null;
        }
        #endregion
        /// <summary>
        /// Shows the dialog only while nothing is cached; a cancelled dialog leaves the cache null,
        /// so the next call asks again.
        /// </summary>
        private string GetPackageName()
        {
            var settings = PackageSettings;
            if (settings == null)
            {
                PackageSettings = settings = ShowPackageDialog();
            }
            return settings?.FullName;
        }
        internal void SetPackageParameter()
        {
            // Incrementing first means the name copied into the settings is the new one; this
            // throws if PackageSettings is null, which SelectPackageName avoids by looping only
            // after a non-empty name.
            PackageSettings.IncrementNumber();

            //
            // Copy for subsequent commands.
            //
            InstanceHolder0764.Invoke(Settings, PackageSettings.FullName);
            RevitConfigurationExtensions.StoreInDocument(Document, Settings);
        }

        protected AssemblyPackage ShowPackageDialog()
        {
            // Loops until the dialog closes with a result other than the expected one, returning
            // null, or an AssemblyPackage is built; a constructor exception shows an error and
            // reopens the dialog.
            while (true)
            {
                var name = InstanceHolder0189.Invoke(Settings) ?? "";
                if (StringContainsChecker.Invoke(name, StringResource.ReadString(207087)))
                    name = SingletonHolder1298.Invoke(name, Slot023.Invoke(StringResource.ReadString(207087)));

                using (var dialog = SelfHolder85.Invoke(new SheetSpoolCommand().CommandName, name))
                {
                    ControlExtensions.InitializeForm(dialog, new SheetSpoolCommand(), ResourceData.ReadInt32(45284) != 0);

                    if ((int)dialog.ShowDialog(DialogOwner) != ResourceData.ReadInt32(45288))
                        return null;

                    try
                    {
                        return new AssemblyPackage(dialog.PackageName, dialog.PackageNumber, dialog.Description, dialog.IsPrefab, dialog.AutoNumber);
                    }
                    catch (Exception e)
                    {
                        Dialogs.ShowError(InstanceHolder063.Invoke(e), StringHolder.Text);
                    }
                }
            }
        }
        public static string GetPackageParameterValue(Element e)
        {
            // Returns null when the element has no value for this parameter.
            return RevitExtensions2.GetParameterValueOrDefault<string>(e, StringResource.ReadString(207100), null, (ParameterScope)ResourceData.ReadInt32(45292));
        }
        public static bool HasPackageParameters(Element e)
        {
            // A null element yields a stored flag; otherwise the non-short-circuit & runs all four
            // SetParameterValue calls and is true only if every call returned true.
            return e == null ? ResourceData.ReadInt32(45328) != 0 : RevitExtensions2.SetParameterValue(e, StringResource.ReadString(207100), null, ResourceData.ReadInt32(45296) != 0, (ParameterScope)ResourceData.ReadInt32(45300)) &
                   RevitExtensions2.SetParameterValue(e, StringResource.ReadString(207125), null, ResourceData.ReadInt32(45304) != 0, (ParameterScope)ResourceData.ReadInt32(45308)) &
                   RevitExtensions2.SetParameterValue(e, StringResource.ReadString(207156), null, ResourceData.ReadInt32(45312) != 0, (ParameterScope)ResourceData.ReadInt32(45316)) &
                   RevitExtensions2.SetParameterValue(e, StringResource.ReadString(207195), null, ResourceData.ReadInt32(45320) != 0, (ParameterScope)ResourceData.ReadInt32(45324));
        }

        internal static HashSet<BuiltInCategory> PreFabParameterExtraCategories { get; } = new HashSet<BuiltInCategory>
        {
            (BuiltInCategory)ResourceData.ReadInt32(45332),
            (BuiltInCategory)ResourceData.ReadInt32(45336),
            (BuiltInCategory)ResourceData.ReadInt32(45340),
            (BuiltInCategory)ResourceData.ReadInt32(45344)
        };

        /// <summary>
        /// Create the package parameters.
        /// </summary>
        /// <param name="doc"></param>
        public static void CreatePackageParameters(Document doc)
        {
            // Each of the four parameters is bound in turn; the results of TryBindParameter are
            // not checked.
            RevitExtensions2.TryBindParameter(doc, StringResource.ReadString(207100), SingletonHolder412.Invoke());
            RevitExtensions2.TryBindParameter(doc, StringResource.ReadString(207125), SingletonHolder412.Invoke());
            RevitExtensions2.TryBindParameter(doc, StringResource.ReadString(207156), SingletonHolder412.Invoke());
            RevitExtensions2.TryBindParameter(doc, StringResource.ReadString(207195), SingletonHolder412.Invoke());
        }

        public SheetInfo BuildPackageSet(IEnumerable<Element> elements, string name)
        {
            // The sheet is named and given its elements before validation, so ValidateSpool works
            // on the full set.
            var sheet = new SheetInfo();
            SelfInstanceHolder079.Invoke(sheet, name);
            StaticHolder1222.Invoke(sheet, FuncRunner.Invoke(KestrelIsland.Invoke()));
            sheet.AssignElements(elements);

            // Validation runs inside a transaction on this controller's document, named with the
            // command and package names.
            RevitExtensions2.Transact(Document, SingletonHolder055.Invoke(new SheetSpoolCommand().CommandName, StringResource.ReadString(1962), name), () =>
            {
                sheet.ValidateSpool(null, ResourceData.ReadInt32(107576) != 0);
            });

            return sheet;
        }
    }
}
