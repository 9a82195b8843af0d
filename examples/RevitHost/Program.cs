/*
 * Runs an add-in's startup and shutdown once against one host object and reports what it did. The
 * manifest path comes from the first argument, or else from the DefaultManifest metadata of this
 * assembly. Before each phase, the local step is set to a label, so that a failure names the phase
 * that threw. The host's records are printed after OnStartup and before OnShutdown, and again
 * after a failure. The exit code is 0 only when both calls return Succeeded, and 1 otherwise,
 * including any exception.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace RevitHost
{
    /// <summary>
    /// Starts an add-in as Revit does, with the Revit stand-in: reads the manifest, loads the assembly it
    /// names, creates the class it names as an IExternalApplication and calls OnStartup; then prints the
    /// ribbon, panes, updaters and event handlers the add-in registered, and calls OnShutdown.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            // A relative path is resolved against the current directory. The assembly path below
            // is then taken relative to the manifest's folder, not to the current directory.
            string manifestPath = Path.GetFullPath(args.Length > 0 ? args[0] : DefaultManifest());
            var host = new UIControlledApplication(new ControlledApplication(new Autodesk.Revit.ApplicationServices.Application()));
            Assembly addInAssembly = null;
            string step = "reading the manifest " + manifestPath;
            try
            {
                // Only the first AddIn element whose Type is Application is used. First throws
                // when there is none, and that is reported as the reading step.
                XElement addIn = XDocument.Load(manifestPath).Root.Elements("AddIn").First(element => (string)element.Attribute("Type") == "Application");
                // When the Assembly element holds an absolute path, Path.Combine returns it
                // unchanged.
                string assemblyPath = Path.Combine(Path.GetDirectoryName(manifestPath), (string)addIn.Element("Assembly"));
                string className = (string)addIn.Element("FullClassName");
                // The id is set on the host before the assembly is loaded or OnStartup runs. A
                // missing or malformed AddInId makes the Guid constructor throw.
                host.ActiveAddInId = new AddInId(new Guid((string)addIn.Element("AddInId")));
                Console.WriteLine("manifest  " + manifestPath);
                Console.WriteLine("add-in    " + (string)addIn.Element("Name") + ", id " + host.ActiveAddInId.GetGUID());

                step = "loading " + assemblyPath;
                // Until this succeeds, addInAssembly stays null, so the stack-frame filter in the
                // catch keeps no frames for failures in the manifest step.
                addInAssembly = Assembly.LoadFrom(assemblyPath);
                // Passing true makes a class name that isn't found throw instead of giving null.
                Type type = addInAssembly.GetType(className, true);
                Console.WriteLine("loaded    " + addInAssembly.FullName);

                step = "creating " + className;
                // A class that doesn't implement IExternalApplication fails this cast and is
                // reported as the creating step.
                var application = (IExternalApplication)Activator.CreateInstance(type);
                Console.WriteLine("created   " + className);

                step = "starting " + className;
                Result started = application.OnStartup(host);
                Console.WriteLine("OnStartup returned " + started);
                PrintRecords(host);

                step = "ending " + className;
                Result ended = application.OnShutdown(host);
                Console.WriteLine("OnShutdown returned " + ended);
                // For example, Succeeded then Failed gives 1.
                return started == Result.Succeeded && ended == Result.Succeeded ? 0 : 1;
            }
            catch (Exception exception)
            {
                Console.WriteLine("FAILED while " + step + ":");
                // Walks from the outer exception inwards. For example, when the constructor
                // throws, Activator wraps that exception in a TargetInvocationException, and both
                // are printed.
                for (Exception e = exception; e != null; e = e.InnerException)
                {
                    Console.WriteLine("  " + e.GetType().FullName + ": " + e.Message);

                    // Where in the add-in's own code it was thrown, innermost call first.
                    string[] frames = (new StackTrace(e, true).GetFrames() ?? new StackFrame[0])
                        .Where(frame => addInAssembly != null && frame.GetMethod()?.DeclaringType?.Assembly == addInAssembly)
                        .Select(Describe)
                        .ToArray();
                    // Only frames of methods declared in the add-in's assembly are kept, so the
                    // "in" line is left out for failures that happen entirely outside it.
                    if (frames.Length > 0)
                    {
                        Console.WriteLine("      in " + string.Join(" <- ", frames));
                    }
                }

                // Printed even after a failure, so whatever the add-in registered before it threw
                // is still shown.
                Console.WriteLine("Recorded before the failure:");
                PrintRecords(host);
                return 1;
            }
        }

        /// <summary>
        /// When the frame has a source file, the file name and line number are given; otherwise the
        /// IL offset is.
        /// </summary>
        private static string Describe(StackFrame frame) =>
            frame.GetMethod().DeclaringType.FullName + "." + frame.GetMethod().Name
            + (frame.GetFileName() != null ? " (" + Path.GetFileName(frame.GetFileName()) + ":" + frame.GetFileLineNumber() + ")" : " (IL " + frame.GetILOffset() + ")");

        /// <summary>
        /// Used only when no argument is given; First throws when the metadata key is absent.
        /// </summary>
        private static string DefaultManifest() =>
            typeof(Program).Assembly.GetCustomAttributes<AssemblyMetadataAttribute>().First(a => a.Key == "DefaultManifest").Value;

        private static void PrintRecords(UIControlledApplication host)
        {
            // Tabs the add-in created are listed by name first; the loop below covers Revit's own
            // tabs.
            foreach (string tab in host.RibbonTabs)
            {
                Console.WriteLine("tab \"" + tab + "\"");
                host.GetRibbonPanels(tab).ForEach(PrintPanel);
            }

            // A Revit tab is printed only when panels were added to it.
            foreach (Tab tab in Enum.GetValues(typeof(Tab)))
            {
                List<RibbonPanel> panels = host.GetRibbonPanels(tab);
                if (panels.Count > 0)
                {
                    Console.WriteLine("host tab " + tab);
                    panels.ForEach(PrintPanel);
                }
            }

            // Counts created tabs only, so "none" can still follow panels printed on Revit's tabs.
            if (host.RibbonTabs.Count == 0)
            {
                Console.WriteLine("tabs: none");
            }

            Console.WriteLine("dock panes: " + host.DockablePanes.Count);
            foreach (var pane in host.DockablePanes)
            {
                Console.WriteLine("  \"" + pane.Title + "\" " + pane.Id + " " + pane.Provider.GetType().FullName);
            }

            // UpdaterRegistry is static, so this lists every updater it holds, not only those tied
            // to this host.
            Console.WriteLine("updaters: " + UpdaterRegistry.Updaters.Count);
            foreach (var updater in UpdaterRegistry.Updaters)
            {
                Console.WriteLine("  " + updater.Updater.GetType().FullName + (updater.Document == null ? "" : " (one document)")
                    + (updater.IsOptional ? " optional" : "") + (updater.IsEnabled ? "" : " disabled"));
            }

            Console.WriteLine("updater triggers: " + UpdaterRegistry.Triggers.Count);
            foreach (var trigger in UpdaterRegistry.Triggers)
            {
                // A trigger without a filter prints an empty filter name.
                Console.WriteLine("  " + trigger.Updater.GetType().Name + ": " + trigger.Filter?.GetType().Name + " " + trigger.ChangeType);
            }

            // Handlers added to the UI application come first, then those added to the controlled
            // application.
            var handlers = host.EventHandlers.Concat(host.ControlledApplication.EventHandlers).ToList();
            Console.WriteLine("event handlers: " + handlers.Count);
            foreach (var handler in handlers)
            {
                Console.WriteLine("  " + handler.Event + " -> " + handler.Handler.Method.DeclaringType?.FullName + "." + handler.Handler.Method.Name);
            }
        }

        private static void PrintPanel(RibbonPanel panel)
        {
            Console.WriteLine("  panel \"" + panel.Name + "\"");
            IList<RibbonItem> items = panel.GetItems();
            // The loop runs one step past the last item, so that a slide-out or separator placed
            // after every item still prints. For example, with 2 items and a separator at position
            // 2, the separator prints after both items.
            for (int i = 0; i <= items.Count; i++)
            {
                if (panel.SlideOutPosition == i)
                {
                    Console.WriteLine("    -- slide-out --");
                }

                // Each matching entry prints one line, so a position listed twice gives two
                // separators.
                foreach (int unused in panel.SeparatorPositions.Where(position => position == i))
                {
                    Console.WriteLine("    -- separator --");
                }

                if (i < items.Count)
                {
                    PrintItem(items[i], "    ");
                }
            }
        }

        private static void PrintItem(RibbonItem item, string indent)
        {
            switch (item)
            {
                case PushButton button:
                    Console.WriteLine(indent + "\"" + button.ItemText + "\" -> " + button.ClassName);
                    break;
                case PulldownButton pulldown:
                    // A split button is also a pulldown in the Revit API, so it reaches this case
                    // and is told apart here.
                    Console.WriteLine(indent + "\"" + pulldown.ItemText + "\" " + (pulldown is SplitButton ? "split button" : "pulldown"));
                    foreach (PushButton button in pulldown.GetItems())
                    {
                        // Each sub-item is printed one level deeper, with two more spaces of
                        // indent.
                        PrintItem(button, indent + "  ");
                    }

                    break;
                default:
                    Console.WriteLine(indent + item.GetType().Name + " \"" + item.ItemText + "\"");
                    break;
            }
        }
    }
}
