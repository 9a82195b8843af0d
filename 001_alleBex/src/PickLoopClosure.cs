/*
 * Runs a polling loop for one pick session until its token is cancelled. Each pass waits on the
 * two key checks cached in SelectionCache, then searches the main window's child windows for one
 * whose text passes IsMatchingElement and whose trimmed text equals the prompt. The loop ends when
 * such a window is found or a SelectionContext is set. Unless the token has been cancelled by
 * then, it either invokes the context's finish handler or posts a message to the found window.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;

using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;

namespace alleBex
{
  internal static partial class ElementPicker
    {
        private sealed class PickLoopClosure
        {
            public string promptText;
            public SelectionContext selectionState;
            public PickContext pickContext;
            /// <summary>
            /// Cached per instance on the first pass, so later passes reuse one delegate bound to
            /// this closure.
            /// </summary>
            public Func<WindowInfo, bool> elementMatchFilter;

            internal void RunPickLoop()
            {
                CancelTokenHolder cancelHolder;
                // The token comes from the shared PickContext, so cancelling that source ends this
                // loop at its next check.
                cancelHolder.token = InstanceHolder074.GetToken(this.pickContext.cancellationSource);
                nint windowHandle = IntPtr.Zero;
                while (!cancelHolder.token.IsCancellationRequested)
                {
                    Func<bool> escapeCheck = SelectionCache.escapeKeyCheck;
                    if (escapeCheck == null)
                    {
                        escapeCheck = SelectionCache.escapeKeyCheck = SelectionCache.Instance.IsEscapePressed;
                    }
                    // Both waits must succeed in order, the escapeKeyCheck wait first and then the
                    // enterKeyCheck wait. A false from either ends the method without invoking a
                    // handler or posting a message.
                    if (!WaitUntil(escapeCheck, ref cancelHolder) || !WaitUntil(SelectionCache.enterKeyCheck ?? (SelectionCache.enterKeyCheck = new Func<bool>(SelectionCache.Instance.IsEnterPressed)), ref cancelHolder))
                    {
                        return;
                    }
                    IEnumerable<WindowInfo> windows = NativeMethods.GetChildWindows(InstanceHolder0589.GetHandle(ColorizerSettingsKey.MainWindow)).Where(SelectionCache.elementFilter ?? (SelectionCache.elementFilter = SelectionCache.Instance.IsMatchingElement));

                    Func<WindowInfo, bool> matchFilter = this.elementMatchFilter;
                    if (matchFilter == null)
                    {
                        matchFilter = this.elementMatchFilter = MatchesPromptText;
                    }
                    {
                        WindowInfo window = windows.FirstOrDefault(matchFilter);
                        windowHandle = SelfInstanceHolder059.GetHwnd(ref window);
                        // When a SelectionContext is present, the loop exits after the first pass
                        // of waits even if no window matched.
                        if (this.selectionState != null || InstanceHolder0152.AreNotEqual(windowHandle, IntPtr.Zero))
                        {
                            break;
                        }
                    }
                }
                // A cancellation that arrives after the break still suppresses both the handler
                // call and the post.
                if (!cancelHolder.token.IsCancellationRequested)
                {
                    if (this.selectionState != null)
                    {
                        StaticHolder28.Invoke(Holder0218.GetFinishPressedHandler(this.selectionState));
                        return;
                    }
                    bool arg = NativeMethods.PostWindowMessage(windowHandle);
                }
            }

            internal bool MatchesPromptText(WindowInfo window)
            {
                // The window text is trimmed before the comparison, so whitespace around it does
                // not prevent a match with promptText.
                return SingletonHolder0136.AreEqual(SingletonHolder1322.Trim(OmicronAnchor.GetText(ref window)), this.promptText);
            }
        }
    }
}
