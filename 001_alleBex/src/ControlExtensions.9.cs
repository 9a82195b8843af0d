/*
 * Nested helper classes for ControlExtensions that carry state into event handlers and delegates.
 * FormLayoutState ties one XtraForm to its saved UserFormConfigurationData. ApplyLayout and
 * ApplySplitters push the saved position, size, maximized state and splitter positions onto the
 * form. SaveLayoutOnClose reads them back and writes the whole Configurations set to
 * ControlExtensions.ConfigurationFilePath. PictureBoxFactory places PictureEdit icons along the
 * parent's top edge from right to left, keeping a running Offset between calls, and
 * HelpRequestHandler uses the same factory when help is requested. The generic classes hold one
 * cached Instance and static delegate fields per type argument.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraSplashScreen;
using alleBex.Core.Revit.Framework;
using alleBex.UI.CustomControls;
using Autodesk.Revit.UI;
using Application = Autodesk.Revit.ApplicationServices.Application;
using alleBex;
namespace alleBex
{
    internal static partial class ControlExtensions
    {
        /// <summary>
        /// Captures one saved splitter entry so its IsMatch method can serve as the predicate for
        /// FirstOrDefault in ApplySplitters.
        /// </summary>
        private sealed class SplitContainerMatcher
        {
            public SplitContainerControlData Data;

            internal bool IsMatch(SplitContainerControl splitContainer)
            {
                // A container matches when AreEqual reports its name equal to the name stored in
                // Data.
                return SingletonHolder0136.AreEqual(
                    SingletonHolder0065.GetName(splitContainer),
                    SelfInstanceHolder552.GetName(Data));
            }
        }

        /// <summary>
        /// Methods read these public fields instead of taking parameters, so the fields a method
        /// uses need to be assigned before that method runs.
        /// </summary>
        private sealed class FormLayoutState
        {
            public string ConfigKey;
            public XtraForm Form;
            public UserFormConfigurationData Configuration;
            public UserFormConfigurations Configurations;

            /// <summary>
            /// Lets callers pick this form's entry out of a list of saved configurations: true when
            /// the candidate's name equals ConfigKey under AreEqual.
            /// </summary>
            internal bool MatchesConfiguration(UserFormConfigurationData candidate)
            {
                return SingletonHolder0136.AreEqual(FormConfigurationNameReader.GetName(candidate), ConfigKey);
            }

            internal void ApplyLayout()
            {
                // Snapshot of the current size, location and start position, restored at the end
                // if the applied layout leaves the form off screen.
                Size originalSize = Lexicon.GetSize(Form);
                Point originalLocation = SingletonHolder12612.GetLocation(Form);
                FormStartPosition originalPosition = StaticHolder081.GetStartPosition(Form);
                // The saved location is applied only when both X and Y exceed thresholds read from
                // ResourceData; otherwise the form keeps its own start position and location.
                if (FormConfigurationLocationXReader.GetLocationX(Configuration) >
                    ResourceData.ReadInt32(97484))
                {
                    if (Holder602.GetLocationY(Configuration) >
                        ResourceData.ReadInt32(97488))
                    {
                        // Manual start position is set first because WinForms otherwise recomputes
                        // the location when the form is shown, discarding the saved point.
                        HolderVictor.SetStartPosition(Form, FormStartPosition.Manual);
                        ServiceHolder912.SetLocation(Form,
                            new Point(
                                FormConfigurationLocationXReader.GetLocationX(Configuration),
                                Holder602.GetLocationY(Configuration)));
                    }
                }

                // A maximized flag takes precedence: saved width and height are then not applied
                // at all.
                if (Holder0213.GetSizeIsMaximized(Configuration))
                {
                    JournalFlush.SetWindowState(Form,
                        FormWindowState.Maximized);
                }
                else if (Sable3.GetSizeWidth(Configuration) >
                         ResourceData.ReadInt32(97500) &&
                         InstanceHolder915.GetSizeHeight(Configuration) >
                         ResourceData.ReadInt32(97504))
                {
                    // Each dimension is passed through SharedHolder27.Max together with the form's
                    // original value, and only when both saved values exceed their ResourceData
                    // thresholds.
                    InstanceHolder0229.SetSize(Form,
                        new Size(
                            SharedHolder27.Max(
                                Sable3.GetSizeWidth(Configuration),
                                InstanceHolder0518.GetWidth(ref originalSize)),
                            SharedHolder27.Max(
                                InstanceHolder915.GetSizeHeight(Configuration),
                                SelfHolder0572.GetHeight(ref originalSize))));
                }

                // When ControlFinder reports the form not on screen, size, location and start
                // position are rolled back to the snapshot taken at entry.
                if (!ControlFinder.IsOnScreen(Form,
                        ResourceData.ReadInt32(97508) != 0))
                {
                    InstanceHolder0229.SetSize(Form, originalSize);
                    ServiceHolder912.SetLocation(Form, originalLocation);
                    HolderVictor.SetStartPosition(Form, originalPosition);
                }
            }

            internal void ApplySplitters()
            {
                // Collects every SplitContainerControl that ControlFinder.GetDescendants finds
                // under the form, with a search flag read from ResourceData.
                SplitContainerControl[] splitContainers = System.Linq.Enumerable
                    .ToArray(
                        System.Linq.Enumerable.OfType<SplitContainerControl>(
                            (System.Collections.IEnumerable) ControlFinder.GetDescendants(
                                Form,
                                ResourceData.ReadInt32(97512) != 0)));
                SplitContainerControlData[] savedSplitters = SelfInstanceHolder009.GetSplitContainers(Configuration);
                // Walks the saved splitter entries, with start and step read from ResourceData and
                // the array length as upper bound.
                for (int index = ResourceData.ReadInt32(97516);
                     index < (int) SplitContainerDataArrayLength.GetLength(savedSplitters);
                     index += ResourceData.ReadInt32(97520))
                {
                    ControlExtensions.SplitContainerMatcher matcher = new ControlExtensions.SplitContainerMatcher();
                    matcher.Data = savedSplitters[index];
                    // FirstOrDefault returns the first container whose name matches, or null when
                    // none does; with repeated names only the first container gets the position.
                    SplitContainerControl splitContainer =
                        splitContainers.FirstOrDefault(matcher.IsMatch);
                    // Saved entries with no matching container on the current form are skipped
                    // without error.
                    if (splitContainer != null)
                    {
                        SingletonHolder1309.SetSplitterPosition(splitContainer, InstanceHolder810.GetSplitterPosition(matcher.Data));
                    }
                }
            }

            /// <summary>
            /// Has the shape of a FormClosed handler. It copies ConfigKey, the form's location,
            /// maximized flag, size and splitters into Configuration, then passes the whole
            /// Configurations collection, not only this entry, to LibraryDataFactory.Save.
            /// </summary>
            internal void SaveLayoutOnClose(object sender, FormClosedEventArgs e)
            {
                InstanceHolder0134.SetName(Configuration, ConfigKey);
                UserFormConfigurationData targetForLocationX = Configuration;
                // Point and Size are structs read into locals so their X, Y, Width and Height can
                // be passed by ref to the reader helpers.
                Point location = SingletonHolder12612.GetLocation(Form);
                SelfInstanceHolder862.SetLocationX(targetForLocationX,
                    InstanceHolder0952.GetX(ref location));
                UserFormConfigurationData targetForLocationY = Configuration;
                location = SingletonHolder12612.GetLocation(Form);
                InstanceHolder0355.SetLocationY(targetForLocationY, SingletonHolder0383.GetY(ref location));
                // Location and size are recorded whatever the window state, next to the maximized
                // flag that ApplyLayout checks first.
                Holder0434.SetSizeIsMaximized(Configuration,
                    SelfHolder082.GetWindowState(Form) ==
                    FormWindowState.Maximized);
                UserFormConfigurationData targetForHeight = Configuration;
                Size size = Lexicon.GetSize(Form);
                SelfHolder21.SetSizeHeight(targetForHeight,
                    SelfHolder0572.GetHeight(ref size));
                UserFormConfigurationData targetForWidth = Configuration;
                size = Lexicon.GetSize(Form);
                Keyboard.SetSizeWidth(targetForWidth,
                    InstanceHolder0518.GetWidth(ref size));
                UserFormConfigurationData targetForSplitters = Configuration;
                // Uses the same descendant search as ApplySplitters, with its own flag from
                // ResourceData, so the names saved here are the ones later matched there.
                System.Collections.Generic.IEnumerable<SplitContainerControl> splitContainers = System.Linq.Enumerable.OfType<SplitContainerControl>(
                    (System.Collections.IEnumerable) ControlFinder.GetDescendants(
                        Form,
                        ResourceData.ReadInt32(97528) != 0));
                // The selector delegate is created once and kept in a static field, so later
                // closes reuse it instead of allocating a new delegate.
                Func<SplitContainerControl, SplitContainerControlData> toData = ControlExtensions.CachedDelegates.SplitContainerDataSelector;
                if (toData == null)
                {
                    toData = ControlExtensions.CachedDelegates.Instance.ToSplitContainerData;
                    ControlExtensions.CachedDelegates.SplitContainerDataSelector = toData;
                }

                // Replaces the saved splitter array with one entry per container found now;
                // containers no longer on the form drop out of the saved data.
                StaticHolder74.SetSplitContainers(targetForSplitters, System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select<SplitContainerControl, SplitContainerControlData>(splitContainers, toData)));
                LibraryDataFactory.Save(Configurations,
                    ControlExtensions.ConfigurationFilePath);
            }
        }


        /// <summary>
        /// Keeps a reference to a GridView so the handler can reach the view's options when the
        /// event fires.
        /// </summary>
        private sealed class GridViewHandler
        {
            public GridView View;
            internal void OnViewStateChanged(object sender, EventArgs e)
            {
                // Sets ShowAutoFilterRow on the view's OptionsView to a flag read from
                // ResourceData every time the event is raised, so each state change reapplies it.
                InstanceHolder1108.SetShowAutoFilterRow(DefaultHolder96.GetOptionsView(View), ResourceData.ReadInt32(97532) != 0);
            }
        }

        /// <summary>
        /// Places icon PictureEdits on Parent; Offset is the distance from the parent's right edge
        /// for the next icon and grows after each call.
        /// </summary>
        private sealed class PictureBoxFactory
        {
            public string ImagePath;
            public Control Parent;
            public int Offset;
            internal void ReleaseImage()
            {
                // Hands ImagePath to Cinder3.Start; HelpRequestHandler calls this after handling a
                // help request.
                Cinder3.Start(ImagePath);
            }

            internal PictureEdit CreatePictureEdit(string resourceName,
                string toolTip, System.Action onClick)
            {
                // Wraps the Action so it can be attached as a standard EventHandler for the click.
                ControlExtensions.ActionEventRelay clickHandler = new ControlExtensions.ActionEventRelay();
                clickHandler.Callback = onClick;
                PictureEdit created = CalmEmberHolder.CreatePictureEdit();
                HolderBravo.SetAnchor(created,
                    (AnchorStyles)ResourceData.ReadInt32(97536));
                // The image is loaded from an embedded resource stream, looked up by resourceName
                // in the assembly returned by IconResourceNames.GetAssembly.
                SingletonHolder0505.SetImage(created,
                    Holder12113.FromStream(
                        ReflectionExtensions.OpenEmbeddedResource(
                            IconResourceNames.GetAssembly(),
                            resourceName)));
                Nickel.SetBorderStyle(created, (DevExpress.XtraEditors.Controls.BorderStyles)ResourceData.ReadInt32(97540));
                SelfHolder023.SetBackColor(created, InstanceHolder0043.GetBackColor(Parent));
                PictureEdit pictureEdit = created;
                Holder282.SetSizeMode(PictureEditPropertiesReader.GetProperties(pictureEdit), (DevExpress.XtraEditors.Controls.PictureSizeMode)ResourceData.ReadInt32(97544));
                // The control is sized to the loaded image so the left position below can be
                // computed from the image width.
                InstanceHolder09610.SetSize(pictureEdit, InstanceHolder0256.GetSize(PictureEditImageReader.GetImage(pictureEdit)));
                SlotHolder1262.Add(SelfInstanceHolder091.GetControls(Parent), pictureEdit);
                PictureEdit placed = pictureEdit;
                Size parentSize = CeilingScanner.GetSize(Parent);
                // Right-aligns the icon: left = parent width - image width - Offset. With a 400 px
                // parent, a 24 px image and Offset 0, the left edge is 376.
                GroupExpansionStore.SetLeft(placed,
                    InstanceHolder0518.GetWidth(ref parentSize) -
                    ImageWidthReader.GetWidth(PictureEditImageReader.GetImage(pictureEdit)) -
                    Offset);
                // Top comes from ResourceData, so every icon placed by this factory shares the
                // same row.
                Holder0036.SetTop(pictureEdit,
                    ResourceData.ReadInt32(97548));
                // Brought to front so controls already on the parent do not cover the icon.
                SelfInstanceHolder13.BringToFront(pictureEdit);
                ButtonClickBinder.AddClickHandler(pictureEdit, new System.EventHandler(clickHandler.RaiseCallback));
                // A tooltip is set only for non-empty text.
                if (!StringExtensions.IsNullOrEmpty(toolTip))
                {
                    Kelp2.SetToolTip(pictureEdit, toolTip);
                }
                // Advances Offset by the image width plus a gap read from ResourceData. After the
                // 24 px icon above, the next icon's right edge sits that gap to the left of 376.
                Offset += ImageWidthReader.GetWidth(PictureEditImageReader.GetImage(pictureEdit)) + ResourceData.ReadInt32(97552);
                return pictureEdit;
            }
        }

        /// <summary>
        /// Links the form's help request to telemetry and to the picture factory's ReleaseImage.
        /// </summary>
        private sealed class HelpRequestHandler
        {
            public XtraForm Form;
            public ControlExtensions.PictureBoxFactory PictureFactory;

            internal void OnHelpRequested(object sender,
                HelpEventArgs helpEvent)
            {
                // Passes a resource string concatenated with ComboBoxValueReader's value for the
                // form, plus a flag from ResourceData, to TelemetryTracker.TrackEvent.
                bool? answer = TelemetryTracker.TrackEvent(
                    Canyon3.Concat(StringResource.ReadString(375063),
                        ComboBoxValueReader.ReadValue(Form)),
                    ResourceData.ReadInt32(97556) != 0);
                // Marks the help event handled with a flag from ResourceData; when true, WinForms
                // stops passing the request on to parent controls.
                Slot0992.SetHandled(helpEvent, ResourceData.ReadInt32(97560) != 0);
                PictureFactory.ReleaseImage();
            }
        }

        /// <summary>
        /// Each closed generic type has its own Instance and Callback, so a delegate cached for one
        /// T is never shared with another T; the other setter classes below follow the same
        /// pattern.
        /// </summary>
        [Serializable]
        private sealed class DateTimeSetter<T>
        {
            public static readonly ControlExtensions.DateTimeSetter<T> Instance =
                new ControlExtensions.DateTimeSetter<T>();

            public static Action<T, System.DateTime> Callback;

            internal void Set(T target, System.DateTime value)
            {
            }
        }

        [Serializable]
        private sealed class DoubleSetter<T>
        {
            public static readonly ControlExtensions.DoubleSetter<T> Instance =
                new ControlExtensions.DoubleSetter<T>();

            public static Action<T, double> Callback;

            internal void Set(T target, double value)
            {
            }
        }

        [Serializable]
        private sealed class DecimalSetter<T>
        {
            public static readonly ControlExtensions.DecimalSetter<T> Instance =
                new ControlExtensions.DecimalSetter<T>();

            public static Action<T, decimal> Callback;

            internal void Set(T target, decimal value)
            {
            }
        }

        [Serializable]
        private sealed class IntSetter<T>
        {
            public static readonly ControlExtensions.IntSetter<T> Instance =
                new ControlExtensions.IntSetter<T>();

            public static Action<T, int> Callback;

            internal void Set(T target, int value)
            {
            }
        }

        [Serializable]
        private sealed class BoolSetter<T>
        {
            public static readonly ControlExtensions.BoolSetter<T> Instance =
                new ControlExtensions.BoolSetter<T>();

            public static Action<T, bool> Callback;

            internal void Set(T target, bool value)
            {
            }
        }

        [Serializable]
        private sealed class StringSetter<T>
        {
            public static readonly ControlExtensions.StringSetter<T> Instance =
                new ControlExtensions.StringSetter<T>();

            public static Action<T, string> Callback;

            internal void Set(T target, string value)
            {
            }
        }

        /// <summary>
        /// Requires a parameterless constructor on T; as with the setters, the static Transform and
        /// Filter slots are separate for each T.
        /// </summary>
        [Serializable]
        private sealed class StringTransforms<T> where T : new()
        {
            public static readonly ControlExtensions.StringTransforms<T> Instance =
                new ControlExtensions.StringTransforms<T>();

            public static Func<string, string> Transform;
            public static Func<string, bool> Filter;

            /// <summary>
            /// Returns its argument unchanged, so it can fill Transform where strings should pass
            /// through as they are.
            /// </summary>
            internal string Identity(string value)
            {
                return value;
            }

            internal bool Matches(string value)
            {
                return ResourceData.ReadInt32(97480) != 0;
            }
        }

        /// <summary>
        /// Limited to reference types implementing IStatusProvider; Predicate holds a cached
        /// delegate for each T.
        /// </summary>
        [Serializable]
        private sealed class PredicateCache<T> where T : class, IStatusProvider
        {
            public static readonly ControlExtensions.PredicateCache<T> Instance =
                new ControlExtensions.PredicateCache<T>();

            public static Func<T, bool> Predicate;

            internal bool Test(T item)
            {
                // Delegates to ChangeTrackerGrid.HasStatusInfo, so Instance.Test can be stored as
                // the Predicate.
                return ChangeTrackerGrid.HasStatusInfo(item);
            }
        }

        /// <summary>
        /// Same per-T caching as PredicateCache, holding an Action&lt;T&gt; instead of a predicate.
        /// </summary>
        [Serializable]
        private sealed class ActionCache<T> where T : class, IStatusProvider
        {
            public static readonly ControlExtensions.ActionCache<T> Instance =
                new ControlExtensions.ActionCache<T>();

            public static Action<T> Callback;

            internal void Invoke(T item)
            {
            }
        }
    }
}
