/*
 * Shows confirmation, error, notice and warning prompts, and cleans up text and deletes files
 * using those prompts. Each Dialogs method first fills an empty caption with a default. It then
 * gives the text to a pluggable handler when one is returned, or otherwise shows a message box
 * whose buttons and icon are read from ResourceData. TextTools removes or replaces characters by
 * set membership and decides whether a path counts as simple. It also deletes files, optionally
 * asking first, and reports failures through Dialogs.ShowError.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace alleBex
{
    internal static partial class Dialogs
    {
        /// <summary>
        /// Static delegate fields hold one value per process; the shown code reads and writes them
        /// only through the matching public properties.
        /// </summary>
        private static Func<string, string, bool> abandonChangesOverride;
        private static Func<string, string, bool> confirmOverride;
        private static Action<string, string> errorOverride;
        private static Action<string, string> noticeOverride;
        private static Action<string, string> warningOverride;

        public static Func<string, string, bool> AbandonChangesOverride
        {
            get { return abandonChangesOverride; }
            set { abandonChangesOverride = value; }
        }

        /// <summary>
        /// Null or empty text and caption get defaults. With no handler from Thistle.Get(), the
        /// text is localized and shown through Confirm; a handler instead receives the text
        /// unlocalized.
        /// </summary>
        public static bool AskAbandonChanges(string text = null, string caption = null)
        {
            text = StringExtensions.DefaultIfEmpty(text, Orchid3.Get());
            caption = StringExtensions.DefaultIfEmpty(caption, MouseWheelRouter.Get());
            Func<string, string, bool> handler = Thistle.Get();
            if (handler == null)
            {
                return ConfirmLocalized(text, caption);
            }
            return FernForgeHolder.Apply(handler, text, caption);
        }

        public static Func<string, string, bool> ConfirmOverride
        {
            get { return confirmOverride; }
            set { confirmOverride = value; }
        }

        /// <summary>
        /// Only the caption is defaulted, never the text. The method returns true only when the
        /// message box result, cast to int, equals the expected value read from ResourceData.
        /// </summary>
        public static bool Confirm(string text, string caption = null)
        {
            caption = StringExtensions.DefaultIfEmpty(caption, Holder118.Get());
            Func<string, string, bool> handler = ViewCropper.Get();
            if (handler == null)
            {
                // The buttons, the icon and the expected answer all come from fixed ResourceData
                // offsets, so changing this prompt means changing that data.
                return (int)InstanceHolder212.Get(text, caption, (MessageBoxButtons)ResourceData.ReadInt32(64648), (MessageBoxIcon)ResourceData.ReadInt32(64652)) == ResourceData.ReadInt32(64656);
            }
            return FernForgeHolder.Apply(handler, text, caption);
        }

        /// <summary>
        /// Only the text goes through Localize; the caption is passed on unchanged.
        /// </summary>
        public static bool ConfirmLocalized(string text, string caption = null)
        {
            return Confirm(Localize(text), caption);
        }

        /// <summary>
        /// Passes the text, a resource string and the value from SingletonHolder04011 to
        /// SingletonHolder055.Get, which produces the result.
        /// </summary>
        public static string Localize(this string text)
        {
            return SingletonHolder055.Get(text, StringResource.ReadString(1349), SingletonHolder04011.Get());
        }

        public static Action<string, string> ErrorOverride
        {
            get { return errorOverride; }
            set { errorOverride = value; }
        }

        /// <summary>
        /// When SingletonHolder0996 returns a handler, the early return skips the message box, so
        /// only one of the two ever shows.
        /// </summary>
        public static void ShowError(string text, string caption = null)
        {
            caption = StringExtensions.DefaultIfEmpty(caption, InstanceHolder1005.Get());
            if (SingletonHolder0996.Get() != null)
            {
                SentinelHolder15.Apply(SingletonHolder0996.Get(), text, caption);
                return;
            }
            InstanceHolder212.Get(text, caption, (MessageBoxButtons)ResourceData.ReadInt32(64660), (MessageBoxIcon)ResourceData.ReadInt32(64664));
        }

        public static Action<string, string> NoticeOverride
        {
            get { return noticeOverride; }
            set { noticeOverride = value; }
        }

        /// <summary>
        /// Follows the same pattern as ShowError: a handler from InstanceHolder1098 takes
        /// precedence over the message box.
        /// </summary>
        public static void ShowNotice(string text, string caption = null)
        {
            caption = StringExtensions.DefaultIfEmpty(caption, SingletonHolder1044.Get());
            if (InstanceHolder1098.Get() != null)
            {
                SentinelHolder15.Apply(InstanceHolder1098.Get(), text, caption);
                return;
            }
            InstanceHolder212.Get(text, caption, (MessageBoxButtons)ResourceData.ReadInt32(64668), (MessageBoxIcon)ResourceData.ReadInt32(64672));
        }

        public static Action<string, string> WarningOverride
        {
            get { return warningOverride; }
            set { warningOverride = value; }
        }

        /// <summary>
        /// A handler from InstanceHolder0758 takes precedence; otherwise a message box is shown
        /// with buttons and icon read from ResourceData.
        /// </summary>
        public static void ShowWarning(string text, string caption = null)
        {
            caption = StringExtensions.DefaultIfEmpty(caption, Holder024.Get());
            if (InstanceHolder0758.Get() != null)
            {
                SentinelHolder15.Apply(InstanceHolder0758.Get(), text, caption);
                return;
            }
            InstanceHolder212.Get(text, caption, (MessageBoxButtons)ResourceData.ReadInt32(64676), (MessageBoxIcon)ResourceData.ReadInt32(64680));
        }
    }
}
namespace alleBex
{
    internal static class TextTools
    {
        /// <summary>
        /// Each character maps to its own string, or to the replacement when it belongs to the set
        /// SingletonHolder1324 returns; InstanceHolder08211.Get combines the pieces.
        /// </summary>
        public static string ReplaceInvalidChars(string text, string replacement = "")
        {
            // The context carries the replacement string into the per-character delegate.
            ReplacementContext context = new ReplacementContext();
            context.Replacement = replacement;
            return InstanceHolder08211.Get(Enumerable.Select<char, string>(SingletonHolder12112.Apply(text), new Func<char, string>(context.ReplaceIfInvalid)));
        }

        /// <summary>
        /// The delegate is created once and cached in CharFilter.AllowedCharFilter. Kept characters
        /// are joined with no separator and keep their order, so if ' ' is rejected, "a b" becomes
        /// "ab".
        /// </summary>
        public static string FilterChars(string text)
        {
            char[] chars = SingletonHolder12112.Apply(text);
            Func<char, bool> filter = CharFilter.AllowedCharFilter;
            if (filter == null)
            {
                filter = new Func<char, bool>(CharFilter.Instance.IsAllowedChar);
                CharFilter.AllowedCharFilter = filter;
            }
            IEnumerable<char> allowed = Enumerable.Where<char>(chars, filter);
            return string.Join<char>("", allowed);
        }

        public static bool IsSimplePath(string text)
        {
            // When Slot023's measure is under one threshold, the count ResizeAdorner returns for
            // the separator is compared to a second threshold, and that 0/1 outcome is matched
            // against a third value; otherwise a fixed ResourceData value decides.
            if (Slot023.Apply(text) < ResourceData.ReadInt32(64684))
            {
                return (ResizeAdorner.Apply(text, Path.DirectorySeparatorChar) < ResourceData.ReadInt32(64688) ? 1 : 0) == ResourceData.ReadInt32(64692);
            }
            return ResourceData.ReadInt32(64696) != 0;
        }

        public static string DataDirectory
        {
            get { return HolderAV.Get(); }
        }

        /// <summary>
        /// Deletion runs only when SingletonHolder10611.Get(path) is true; if it is false, the
        /// method returns true with a null error. Any exception is turned into a message containing
        /// the path, a line separator and the exception text.
        /// </summary>
        public static bool TryDeleteFile(string path, out string error)
        {
            error = null;
            try
            {
                if (SingletonHolder10611.Get(path))
                {
                    Slot0502.Get(path);
                }
            }
            catch (Exception ex)
            {
                error = SharedHolder05.Get(StringResource.ReadString(296941), path, LineSeparatorProvider.Get(), InstanceHolder063.Apply(ex));
            }
            return StringExtensions.IsNullOrEmpty(error);
        }

        public static bool TryDeleteFile(string path, bool askFirst, bool useAlternateWording = false)
        {
            if (askFirst)
            {
                if (SingletonHolder10611.Get(path))
                {
                    // The prompt appears only when the path check passes. useAlternateWording
                    // chooses which of two resource strings fills the second format argument.
                    if (!Dialogs.Confirm(SharedHolder05.Get(StringResource.ReadString(296978), useAlternateWording ? StringResource.ReadString(297028) : StringResource.ReadString(297015), StringResource.ReadString(297047), path), StringHolder.Text))
                    {
                        // Declining returns a fixed ResourceData value and deletes nothing.
                        return ResourceData.ReadInt32(64700) != 0;
                    }
                }
            }
            string error;
            if (!TryDeleteFile(path, out error))
            {
                // On failure the user sees the error message, and the same success flag is
                // returned.
                Dialogs.ShowError(error, StringHolder.Text);
            }
            return StringExtensions.IsNullOrEmpty(error);
        }

        [Serializable]
        internal sealed class CharFilter
        {
            /// <summary>
            /// Null until FilterChars first runs; after that, the cached delegate is reused.
            /// </summary>
            public static Func<char, bool> AllowedCharFilter;
            public static readonly CharFilter Instance = Holder745.Get();

            public CharFilter()
            {
            }

            internal bool IsAllowedChar(char c)
            {
                // Membership as 0/1 is compared with a ResourceData value, so that data decides
                // whether Holder545 lists allowed or rejected characters.
                return (Enumerable.Contains<char>(Holder545.Get(), c) ? 1 : 0) == ResourceData.ReadInt32(111604);
            }
        }

        private sealed class ReplacementContext
        {
            public string Replacement;

            public ReplacementContext()
            {
            }

            internal string ReplaceIfInvalid(char c)
            {
                if (!Enumerable.Contains<char>(SingletonHolder1324.Get(), c))
                {
                    return SingletonHolder1010.Get(ref c);
                }
                return Replacement;
            }
        }
    }
}
