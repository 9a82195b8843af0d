/*
 * Keeps one shared instance whose methods are bound into static delegate fields on first use.
 * ElementPicker and the pick loop then reuse the same delegates for reference conversion, key
 * polling and window text matching.
 */
using System;
using System.Collections.Concurrent;
using System.Windows.Input;

using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;

namespace alleBex
{
  internal static partial class ElementPicker
    {
        [Serializable]
        internal sealed class SelectionCache
        {
            public static readonly SelectionCache Instance = new SelectionCache();

            public static Func<Element, Reference> referenceSelector;

            public static Func<Element, Reference> referenceByIdSelector;

            public static Func<bool> escapeKeyCheck;

            public static Func<bool> enterKeyCheck;

            public static Func<WindowInfo, bool> elementFilter;

            internal Reference ToReference(Element element)
            {
                return StaticHolder1025.CreateReference(element);
            }

            /// <summary>
            /// Has the same body as ToReference, but serves as a separate delegate target for the
            /// id-based overload.
            /// </summary>
            internal Reference ToReferenceOfElement(Element element)
            {
                return StaticHolder1025.CreateReference(element);
            }

            internal bool IsEscapePressed()
            {
                // The key code is read from resource data. When that key is down, the result
                // depends on whether the foreground window is the main window; otherwise a
                // resource-read flag is returned.
                if (Holder084.IsKeyDown((Key)ResourceData.ReadInt32(112952)))
                {
                    return SlotHolder0852.AreEqual(NativeMethods.GetForegroundWindow(), InstanceHolder0589.GetHandle(ColorizerSettingsKey.MainWindow));
                }
                return ResourceData.ReadInt32(112956) != 0;
            }

            internal bool IsEnterPressed()
            {
                return SingletonHolder0816.IsKeyDown((Key)ResourceData.ReadInt32(112960));
            }

            internal bool IsMatchingElement(WindowInfo window)
            {
                // Compares the window text against a resource string with an ordinal prefix match,
                // which does not depend on culture.
                return StringExtensions.StartsWithOrdinal(InstanceHolder12116.GetText(ref window), StringResource.ReadString(383293));
            }
        }
    }
}
