// The start: does ArcMap's part for the plug-in and no more.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ESRI.ArcGIS.ADF.BaseClasses;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.StandIn;
using ESRI.ArcGIS.SystemUI;

static class Program
{
    const string Usage = "usage: Example.exe [--scale N] [--wait S] [--answer yes|no|ok] [--type TEXT] [-v] (toolbar | run <Command>... | menu <MenuDef>)";
    static readonly ArcMapApplication App = new ArcMapApplication();
    static Assembly plugin;
    /// <summary>
    /// Loaded on first use, so a run that fails the argument check never loads the plug-in
    /// assembly; later calls reuse the cached Assembly.
    /// </summary>
    static Assembly Plugin => plugin ?? (plugin = Assembly.Load("ArcTiler"));
    static readonly List<object> KeepAlive = new List<object>();   // the toolbar's timer lives as long as the toolbar
    static double? scale;
    /// <summary>
    /// exitCode stays 0 unless a command throws, in which case the tick handler sets it to 1. Main
    /// returns it after the message loop ends.
    /// </summary>
    static int waitSeconds, exitCode;
    static string answer, typed;
    static bool verbose;

    [STAThread]
    static int Main(string[] args)
    {
        var rest = new List<string>();
        // A missing value (args[++i] past the end) or a number that fails to parse throws here.
        // The catch empties rest, so the check below rejects the whole line and prints the usage.
        try
        {
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--scale": scale = double.Parse(args[++i], CultureInfo.InvariantCulture); break;
                    case "--wait": waitSeconds = int.Parse(args[++i], CultureInfo.InvariantCulture); break;
                    case "--answer": answer = args[++i].ToLowerInvariant(); break;
                    case "--type": typed = args[++i]; break;
                    case "-v": verbose = true; break;
                    default: rest.Add(args[i]); break;
                }
            }
        }
        catch (Exception) { rest.Clear(); }
        // Valid shapes are toolbar alone, run with at least one name, and menu with exactly one
        // name. --answer, if given, must be yes, no or ok; it is already lower-cased, so YES
        // passes.
        bool ok = rest.Count > 0 && (answer == null || answer == "yes" || answer == "no" || answer == "ok") &&
            (rest[0] == "toolbar" && rest.Count == 1 || rest[0] == "run" && rest.Count > 1 || rest[0] == "menu" && rest.Count == 2);
        if (!ok) { Console.Error.WriteLine(Usage); return 2; }

        // Commands run on the UI thread inside the message loop, so modal boxes get pumped.
        var start = new Timer { Interval = 1 };
        start.Tick += (s, e) =>
        {
            start.Stop();
            try { Perform(rest[0], rest.Skip(1).ToList()); }
            catch (Exception ex) { Console.WriteLine("error: " + ex); exitCode = 1; }
            // With no --wait, the loop ends right after the commands. Otherwise a second timer
            // keeps messages pumping for that many seconds, e.g. --wait 3 gives an Interval of
            // 3000 ms.
            if (waitSeconds <= 0) { Application.ExitThread(); return; }
            var stop = new Timer { Interval = waitSeconds * 1000 };
            stop.Tick += (s2, e2) => { stop.Stop(); Application.ExitThread(); };
            stop.Start();
        };
        start.Start();
        // Started before Application.Run, so it is in place when the first command opens a message
        // box. It is given the answer and Console.WriteLine to report with.
        if (answer != null) MessageBoxAnswerer.Start(answer, Console.WriteLine);
        Application.Run();
        return exitCode;
    }

    /// <summary>
    /// names holds the arguments after the verb: the menu name for menu, the command names for run,
    /// and nothing for toolbar.
    /// </summary>
    static void Perform(string verb, List<string> names)
    {
        if (verb == "toolbar") ShowToolbar();
        else if (verb == "menu") ShowMenu(names[0]);
        else
        {
            foreach (string name in names)
            {
                if (scale.HasValue) App.Map.MapScale = scale.Value;   // before each command, as a user zooms
                // Each name gets a fresh command, hooked to App before Enabled is read, because
                // commands such as Transparent set Enabled in OnCreate. A disabled command is
                // reported but not clicked.
                var command = (BaseCommand)Activator.CreateInstance(FindType(name, typeof(BaseCommand)));
                command.OnCreate(App);
                Console.WriteLine("command " + command.GetType().FullName + ": Enabled=" + command.Enabled);
                if (command.Enabled) command.OnClick();
                if (typed != null) TypeIntoOpenForm();
            }
            // The map is refreshed and printed once after all commands, so the output shows their
            // combined effect.
            App.Map.Refresh();
            PrintMap();
        }
    }

    /// <summary>The user's part at a form a command opened: types into its text box and presses its button.</summary>
    static void TypeIntoOpenForm()
    {
        // ToList copies the forms first, because pressing a button can close a form and change
        // OpenForms during the loop. Setting Tag makes later passes skip forms already typed into.
        // Only each form's first text box and first button are used.
        foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Tag == null && f.Controls.OfType<TextBox>().Any()).ToList())
        {
            form.Tag = "typed";
            form.Controls.OfType<TextBox>().First().Text = typed;
            Console.WriteLine("typed into " + form.Name + ": " + typed);
            form.Controls.OfType<Button>().First().PerformClick();
        }
    }

    static void ShowToolbar()
    {
        var toolbar = (BaseToolbar)Activator.CreateInstance(Plugin.GetType("ArcTilerArcGIS.Toolbars.ArcTilerToolbar", true));
        KeepAlive.Add(toolbar);
        Console.WriteLine("toolbar: " + toolbar.Caption + " (" + toolbar.Name + ")");
        foreach (ToolbarItem item in toolbar.Items)
        {
            if (item.BeginsGroup) Console.WriteLine("----");
            string caption;
            try
            {
                // A command that fails to build is listed with its error instead of stopping the
                // listing. Activator wraps a constructor's exception in TargetInvocationException,
                // hence InnerException when present.
                var command = (BaseCommand)Activator.CreateInstance(item.Type);
                command.OnCreate(App);
                caption = command.Caption;
            }
            catch (Exception ex) { caption = "<" + (ex.InnerException ?? ex).GetType().Name + ": " + (ex.InnerException ?? ex).Message + ">"; }
            Console.WriteLine(item.Type.FullName + "  " + caption);
        }
    }

    static void ShowMenu(string name)
    {
        var menu = (IMenuDef)Activator.CreateInstance(FindType(name, typeof(IMenuDef)));
        Console.WriteLine("menu: " + menu.Caption + " (" + menu.Name + "), " + menu.ItemCount + " items");
        for (int i = 0; i < menu.ItemCount; i++)
        {
            var item = new ItemDef();
            menu.GetItemInfo(i, item);
            Console.WriteLine(i + ": " + (item.ID ?? "<none>") + (item.Group ? "  (group)" : ""));
        }
    }

    /// <summary>A class of the plug-in by full name, class name or ProgId.</summary>
    static Type FindType(string name, Type kind)
    {
        // Only concrete types assignable to kind count. A full-name match wins, then a simple
        // name, then a ProgId, so a class name shared by two namespaces resolves to whichever
        // GetTypes lists first.
        Type[] types = Plugin.GetTypes().Where(t => kind.IsAssignableFrom(t) && !t.IsAbstract).ToArray();
        return types.FirstOrDefault(t => t.FullName == name)
            ?? types.FirstOrDefault(t => t.Name == name)
            ?? types.FirstOrDefault(t => t.GetCustomAttribute<ProgIdAttribute>()?.Value == name)
            ?? throw new ArgumentException("no " + kind.Name + " named " + name + " in " + Plugin.GetName().Name);
    }

    static void PrintMap()
    {
        Map map = App.Map;
        // FactoryCode is read through ?., so a map without a spatial reference prints an empty
        // value.
        Console.WriteLine("map: " + map.LayerCount + " layers, spatial reference " + map.SpatialReference?.FactoryCode);
        for (int i = 0; i < map.LayerCount; i++)
        {
            ILayer layer = map.get_Layer(i);
            Console.WriteLine("  layer " + i + ": " + layer.Name + "  visible=" + layer.Visible + "  " + layer.GetType().FullName);
        }
        var e = map.Extent;
        // Invariant formatting keeps a dot as the decimal separator whatever the machine's
        // culture.
        Console.WriteLine(FormattableString.Invariant($"extent: {e.XMin:F1} {e.YMin:F1} {e.XMax:F1} {e.YMax:F1}"));
        Console.WriteLine(FormattableString.Invariant($"scale: 1:{map.MapScale:F0}"));
        Console.WriteLine("progress: steps=" + App.ProgressBar.Steps + " shown=" + App.ProgressBar.Shown + " hidden=" + App.ProgressBar.Hidden);
        // Counts the rasters the display recorded during the refresh; -v adds each tile's path and
        // transparency.
        Console.WriteLine("tiles drawn: " + map.Display.Rasters.Count);
        if (verbose)
            foreach (var r in map.Display.Rasters)
                Console.WriteLine("  " + r.Path + "  transparency=" + r.Transparency);
    }
}
