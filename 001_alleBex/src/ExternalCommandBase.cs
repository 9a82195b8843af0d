/*
 * Base class for Revit external commands. Each derived class supplies its button text, help URL,
 * icon and the actual work in ExecuteCommand. The base builds the ribbon PushButtonData and
 * tooltip from those members. Execute runs in a fixed order: it logs the start, checks the
 * license, checks the feature flag against developer mode, and in developer mode with Left Shift
 * held offers an automated-selection path. It then calls ExecuteCommand, inside a TransactionGroup
 * when UsesTransactionGroup is true, and catches any exception. Static state in ApplicationBase
 * and ControlExtensions.Tracing is read and changed along the way.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Talnelia.Autodesk.Revit;
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal abstract class ExternalCommandBase : IExternalCommand
    {
        #region "Properties"

        /// <summary>
        /// Abstract text that derived commands must supply; it is exposed unchanged through
        /// ButtonLabel.
        /// </summary>
        protected abstract string ButtonText { get; }

        /// <summary>
        /// The button text, for the command's name and its ribbon button.
        /// </summary>
        internal string ButtonLabel => this.ButtonText;

        /// <summary>
        /// Reads DisplayName, which falls back to CommandName unless a derived class overrides it.
        /// </summary>
        internal string DisplayLabel => this.DisplayName;

        public abstract string HelpUrl { get; }

        public abstract Stream IconResource { get; }

        /// <summary>
        /// The name is built from Holder1029.Invoke(this) joined with a resource string, then two
        /// replacements, then InstanceHolder236. It also feeds the button id, tooltip title, log
        /// name, transaction group name and usage record, so overriding it changes all of these.
        /// </summary>
        public virtual string CommandName
        {
            get
            {
                return InstanceHolder236.Invoke(StringExtensions.JoinNonEmpty(Holder1029.Invoke(this), StringResource.ReadString(1962))
                    .Replace(StringResource.ReadString(1965), StringResource.ReadString(1962))
                    .Replace(StringResource.ReadString(1965), StringResource.ReadString(1962)));
            }
        }

        protected virtual string DisplayName
        {
            get
            {
                return this.CommandName;
            }
        }

        protected virtual string ToolTipTitle
        {
            get
            {
                return (string) null;
            }
        }

        protected virtual Stream ToolTipImageStream
        {
            get
            {
                return (Stream) null;
            }
        }

        protected virtual string ExtendedHelpUrl
        {
            get
            {
                return (string) null;
            }
        }

        /// <summary>
        /// When true, Execute passes true to license validation and cancels unless
        /// ApplicationBase.IsDeveloperMode is set. It also turns on tracing, and the tooltip
        /// content gets a resource prefix.
        /// </summary>
        internal virtual bool IsFeatureEnabled
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// When true, Execute validates the license before anything else and returns Cancelled if
        /// validation fails.
        /// </summary>
        protected virtual bool RequiresGate
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Only decides whether a successful run is recorded by UsageTracker; it does not decide
        /// what happens to the transaction group.
        /// </summary>
        protected virtual bool CommitsTransaction
        {
            get
            {
                return true;
            }
        }

        public virtual Stream DefaultIconStream
        {
            get
            {
                return this.IconResource;
            }
        }

        protected virtual string TransactionGroupName
        {
            get
            {
                return this.CommandName;
            }
        }

        /// <summary>
        /// Its FullName becomes the button's AvailabilityClassName, and UsesTransactionGroup
        /// compares it with the provider type.
        /// </summary>
        protected virtual Type CommandType
        {
            get
            {
                return TypeResolver.Create(OpaqueTypeHandleB.GetTypeHandle());
            }
        }

        /// <summary>
        /// True only when CommandType matches the provider type, so a derived class that overrides
        /// CommandType runs without a group unless it also overrides this.
        /// </summary>
        protected virtual bool UsesTransactionGroup
        {
            get
            {
                return TypeComparison.Matches(this.CommandType, TypeResolver.Create(ProviderTypeHandle.GetTypeHandle()));
            }
        }

        /// <summary>
        /// Returned by Execute when ExecuteCommand throws.
        /// </summary>
        protected virtual Result FailureResult
        {
            get
            {
                return Result.Failed;
            }
        }

        private string LogName
        {
            get
            {
                return this.CommandName;
            }
        }

        #endregion

        #region "Methods"

        /// <summary>
        /// The large image comes from iconStream, else IconResource, else a placeholder frame. The
        /// small image reuses the large one when iconStream is given, else uses DefaultIconStream,
        /// else the large one. For example, with no iconStream and IconResource set, both images
        /// come from IconResource unless DefaultIconStream is overridden.
        /// </summary>
        public PushButtonData CreateButton(Stream iconStream = null)
        {
            BitmapFrame iconLargePlaceholder = (iconStream != null) ? BitmapFrame.Create(iconStream) : ((this.IconResource != null) ? BitmapFrame.Create(this.IconResource) : BitmapFrameHolder.BitmapFrame);
            BitmapFrame iconSmallPlaceholder = (iconStream != null) ? iconLargePlaceholder : ((this.DefaultIconStream != null) ? BitmapFrame.Create(this.DefaultIconStream) : iconLargePlaceholder);

            // PushButtonData takes name, text, assembly and class name in that order. The class
            // name is the concrete runtime type, so Revit creates the derived command and not this
            // base.
            PushButtonData pushButtonData = new PushButtonData(
                string.Concat(ColorizerSettingsKey.ProductName.Replace(StringResource.ReadString(1962), ""), StringResource.ReadString(1970), this.CommandName),
                InstanceHolder236.Invoke(StringExtensions.JoinNonEmpty(Holder1029.Invoke(this), StringResource.ReadString(1973))),
                SingletonHolder1204.Create(),
                this.GetType().FullName);
            pushButtonData.LargeImage = iconLargePlaceholder;
            pushButtonData.Image = iconSmallPlaceholder;
            // Revit creates this class to decide when the button is enabled.
            pushButtonData.AvailabilityClassName = this.CommandType.FullName;
            // An empty HelpUrl falls back to the shared ContextualHelpHolder.Help.
            pushButtonData.SetContextualHelp(!StringExtensions.IsNullOrEmpty(this.HelpUrl) ? new ContextualHelp(ContextualHelpType.Url, this.HelpUrl) : ContextualHelpHolder.Help);
            return pushButtonData;
        }

        /// <summary>
        /// Replaces the tooltip on an existing ribbon button, using the same name and display
        /// members as CreateButton.
        /// </summary>
        public void ConfigureRibbonButton(Autodesk.Windows.RibbonButton button)
        {
            Autodesk.Windows.RibbonButton ribbonButton = button;
            Autodesk.Windows.RibbonToolTip ribbonToolTip = new Autodesk.Windows.RibbonToolTip();
            ribbonToolTip.Title = this.CommandName;
            // The IsFeatureEnabled prefix here matches the flag that makes Execute cancel outside
            // developer mode.
            ribbonToolTip.Content = InstanceHolder236.Invoke(string.Concat(this.IsFeatureEnabled ? StringResource.ReadString(1976) : "", this.DisplayName));
            // A non-null ToolTipTitle always wins. Otherwise the cached value is used only when
            // there is neither an image nor an extended help URL. For example, with an image and
            // no title, the expanded content is an empty string.
            ribbonToolTip.ExpandedContent = this.ToolTipTitle ?? ((this.ToolTipImageStream == null && StringExtensions.IsNullOrEmpty(this.ExtendedHelpUrl)) ? ObjectValueSlot.CachedObjectValue : "");
            ribbonToolTip.ExpandedImage = (this.ToolTipImageStream != null) ? BitmapFrame.Create(this.ToolTipImageStream) : ImageSourceHolder.Image;
            // The help URI is built from the base URL, two resource segments and ExtendedHelpUrl,
            // but only when that URL is non-empty.
            ribbonToolTip.HelpSource = !StringExtensions.IsNullOrEmpty(this.ExtendedHelpUrl) ? new Uri(ServiceHolder042.Create(ColorizerSettingsKey.HelpBaseUrl, StringResource.ReadString(2007), StringResource.ReadString(2026), this.ExtendedHelpUrl)) : UriHolder.Uri;

            ribbonButton.ToolTip = ribbonToolTip;
        }

        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            // Logged before any check, so runs cancelled by the gates below are also logged.
            ApplicationBase.LogCommandStart(this.LogName, StringResource.ReadString(2039), this.UsesTransactionGroup, StringHolder.Text);
            if (this.RequiresGate)
            {
                bool flag = IsFeatureEnabled;
                // The callback clears the application-wide license-valid flag. The last argument
                // is a flag read from the resource data.
                if (!LicenseClient.ValidateLicense(flag, delegate {
                            ApplicationBase.SetLicenseValid(false);
                }, null, null, ResourceData.ReadInt32(740) != 0))
                {
                    ApplicationBase.LogCommandResult(this.LogName, string.Concat(ColorizerSettingsKey.ProductName, StringResource.ReadString(2054)));
                    message = string.Format(Dictionary2.Create(), ColorizerSettingsKey.ProductName);
                    return Result.Cancelled;
                }
            }
            // The non-short-circuit & evaluates both operands; the command still runs when the
            // flag is false or developer mode is on.
            if (this.IsFeatureEnabled & !ApplicationBase.IsDeveloperMode)
            {
                ApplicationBase.LogCommandResult(this.LogName, StringResource.ReadString(2087));
                message = string.Format(SingletonHolder30.Create(), ColorizerSettingsKey.ProductName);
                return Result.Cancelled;
            }
            // Components are initialized only after both gates have passed.
            ControlExtensions.InitializeRevitComponents();
            if (this.IsFeatureEnabled)
            {
                ControlExtensions.Tracing = true;
            }
            // A null commandData is only logged. ExecuteCommand still receives null, and the
            // document lookup below falls back to ColorizerSettingsKey.ActiveDocument.
            if (commandData == null)
            {
                StaticHolder91.Create().LogInfo(StringResource.ReadString(2122));
            }

            // If this ends up non-empty, the finally block shows it as a notice after the command.
            string path = StringHolder.Text;

            // This developer-only path needs developer mode and Left Shift held at the moment the
            // command starts.
            if (ApplicationBase.IsDeveloperMode && Keyboard.IsKeyDown(Key.LeftShift))
            {
                ControlExtensions.Tracing = true;
                string manualFileRoot = SingletonHolder004.Create(InstanceHolder0549.Create(), StringResource.ReadString(2161));
                StaticHolder91.Create().LogInfo(string.Concat(StringResource.ReadString(2208), manualFileRoot));
                // If the check on the file path fails, a sample selections file is written and the
                // command returns Cancelled without running. Range(71, 81) yields 81 items, with
                // typeIds 71 through 151.
                if (!SingletonHolder10611.Create(manualFileRoot))
                {
                    Dialogs.ShowNotice(StringResource.ReadString(2247), StringHolder.Text);
                    AutomatedSelections selections = new AutomatedSelections();
                    SingletonHolder0033.Invoke(selections, Enumerable.Range(71, 81).Select<int, AutomatedSelectionItem>((int typeId) =>
                    {
                        AutomatedSelectionItem selectionItem = new AutomatedSelectionItem();
                        Elm.Invoke(selectionItem, string.Format(StringResource.ReadString(374727), typeId));
                        // Range takes a start and a count, both read from resource data, and
                        // produces one formatted string per index.
                        InstanceHolder182.Invoke(selectionItem, Enumerable.Range(ResourceData.ReadInt32(97296), ResourceData.ReadInt32(97300)).Select<int, string>((int index) => string.Format(StringResource.ReadString(374924), index)).ToArray<string>());
                        InstanceHolder0796.Invoke(selectionItem, StringResource.ReadString(374746));
                        return selectionItem;
                    }).ToArray<AutomatedSelectionItem>());
                    LibraryDataFactory.Save(selections, manualFileRoot);
                    SingletonHolder0302.Create(StringResource.ReadString(2613), string.Concat(StringResource.ReadString(2638), manualFileRoot, StringResource.ReadString(2657)));
                    return Result.Cancelled;
                }
                // Otherwise the saved selections are loaded and handed to Holder1156.
                Holder1156.Create(LibraryDataFactory.Load<AutomatedSelections>(manualFileRoot, ResourceData.ReadInt32(776) != 0, ResourceData.ReadInt32(780) != 0));
                // Items are deduplicated and sorted by the same key, and the dictionary maps each
                // item to that key for display in the dialog.
                Dictionary<AutomatedSelectionItem, string> selectionSource = SequenceIterators.DistinctBy<AutomatedSelectionItem, string>(SelfHolder342.Invoke(SelectionsSource.Create()), (AutomatedSelectionItem item) => InstanceHolder09713.Invoke(item))
                    .OrderBy((AutomatedSelectionItem item) => InstanceHolder09713.Invoke(item))
                    .ToDictionary((AutomatedSelectionItem item) => item, (AutomatedSelectionItem item) => InstanceHolder09713.Invoke(item));
                AutomatedSelectionItem selectedItem = ControlExtensions.ShowSelectionDialog<AutomatedSelectionItem>(ColorizerSettingsKey.DialogOwner, ApplicationBase.MainWindowHandle, null, StringResource.ReadString(2660), string.Concat(StringResource.ReadString(2699), this.CommandName), "", selectionSource, null);
                // A null result, for example when the dialog is cancelled, leaves path unchanged,
                // and the command still runs normally.
                if (selectedItem != null)
                {
                    StaticHolder91.Create().LogInfo(string.Concat(StringResource.ReadString(2734), InstanceHolder09713.Invoke(selectedItem)));
                    StatusReporter.Report(ValueTuple.Create<string, int>(InstanceHolder09713.Invoke(selectedItem), 3627));
                    // The selected item's value replaces path, so it is shown once the command
                    // finishes.
                    path = SingletonHolder1306.Invoke(selectedItem);
                    Holder0744.Create().Subscribe(StringResource.ReadString(2775), delegate {
                        ValueTuple<string, int> valueTuple = default(ValueTuple<string, int>);
                        StringIntResetter.ResetToDefault(ref valueTuple);
                        StatusReporter.Report(valueTuple);
                    });
                }
            }

            // Starts from the holder's group, so the finally block disposes it whenever it is not
            // null, even when no group was started here.
            TransactionGroup transactionGroup = TransactionGroupHolder.Group;
            Result result = Result.Succeeded;
            try
            {
                if (this.UsesTransactionGroup)
                {
                    // Uses the active UI document when commandData exists; otherwise falls back to
                    // the shared active document.
                    Document document = (commandData != null) ? commandData.Application.ActiveUIDocument.Document : null;
                    if (document == null)
                    {
                        document = ColorizerSettingsKey.ActiveDocument;
                    }
                    transactionGroup = new TransactionGroup(document, this.TransactionGroupName);
                    transactionGroup.Start();
                }
                result = this.ExecuteCommand(commandData, ref message, elements);
                // Usage is recorded only when both conditions hold; a Cancelled or Failed result
                // is never recorded.
                if (result == Result.Succeeded & this.CommitsTransaction)
                {
                    UsageTracker.RecordCommand(this.CommandName, true);
                }
            }
            catch (Exception ex)
            {
                // The exception is handled here and not rethrown, so Revit receives FailureResult
                // instead of an exception.
                result = this.FailureResult;
                ApplicationBase.HandleException(ex, this.LogName);
            }
            finally
            {
                // Holder067 gets the group only on success. On any other result the group is just
                // disposed, and the Revit API rolls back a group that is still started when it is
                // disposed.
                if (this.UsesTransactionGroup & result == Result.Succeeded & transactionGroup != null)
                {
                    Holder067.Create(transactionGroup);
                }
                if (transactionGroup != null)
                {
                    transactionGroup.Dispose();
                }
                if (!StringExtensions.IsNullOrEmpty(path))
                {
                    Dialogs.ShowNotice(path, this.CommandName);
                }
                // Always logged, whether the run succeeded, failed or threw.
                ApplicationBase.LogCommandResult(this.LogName, result.ToString());
            }
            return result;
        }

        /// <summary>
        /// Derived commands do their work here; the base already handles gating, the transaction
        /// group, exception handling and logging around this call.
        /// </summary>
        protected abstract Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements);

        #endregion
    }
}
