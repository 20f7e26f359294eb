/*
 * Exercises the main window and its plug-in manager directly rather than through their dialogs.
 * Start builds the window through the application class's non-public creation path, and StartId
 * first switches the shared settings to an ID system with a local instrument address. Each test
 * that calls StartId sets SystemType back to Q24 in its finally block, because
 * SystemSettings.Value is shared by every test. Runs are built or loaded through the factory F,
 * written to a temporary file by Save and opened by OpenAnalysis. The instrument tests start a
 * Python script with StandIn, kill it afterwards, and use Pump to keep the message loop running
 * while a form waits.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PririRa.BusinessLayer.BusinessObjects;
using PririRa.BusinessLayer.Preferences;
using PririRa.Gui;
using PririRa.Gui.About;
using PririRa.Gui.AnalysisGui;
using PririRa.Gui.Base;
using PririRa.Gui.Run;
using PririRa.Instrument.IDMD.Client;
using PririRa.Interfaces;
using PririRa.PlugInInterfaces;
using PririRa.PlugIns;
using PririRa.Utils;
using PririRa.Utils.Instrument;
using Xunit;

// The start and the main window with its plug-in manager, under xvfb. Opening files
// from the menu stops on the hidden version string (MainForm.IsFileSupported), so the windows are
// opened the way MainForm.OpenFileInPyroMark does it; the instrument jobs run against the stand-in on
// 127.0.0.1:1103 on an ID system (a 24-well system hides the Instrument menu).
public class ShellTests
{
    /// <summary>
    /// The single shared business-object factory that creates, saves and loads every run and setup
    /// in these tests.
    /// </summary>
    static readonly PyroSmartBOFactory F = PyroSmartBOFactory.Instance();
    /// <summary>
    /// Binding flags for the private instance members that the reflection calls below reach.
    /// </summary>
    const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

    /// <summary>
    /// Depth-first search that checks each item, then its whole submenu, before the next sibling.
    /// Select is lazy, so FirstOrDefault stops at the first match, and the result is null when no
    /// item has the name.
    /// </summary>
    static ToolStripMenuItem Item(ToolStripItemCollection items, string name) =>
        items.OfType<ToolStripMenuItem>().Select(i => i.Name == name ? i : Item(i.DropDownItems, name)).FirstOrDefault(i => i != null);

    // The main window as the start creates it. The start's global exception handlers show a dialog:
    // they are swapped for one that ignores (the window's Load stops on the FileExtensions key check).
    static MainForm Start()
    {
        // The second argument of CreateInstance lets the non-public constructor be used, and
        // OnCreateMainForm must run before the MainForm property has a window to return.
        Type app = typeof(MainForm).Assembly.GetType("Sellezo.PyroSmart.Application.SingleInstanceApp");
        var instance = Activator.CreateInstance(app, true);
        app.GetMethod("OnCreateMainForm", Private).Invoke(instance, null);
        Type manager = typeof(MainForm).Assembly.GetType("Sellezo.PyroSmart.MainApplication.UnhandledExceptionManager");
        // Delegates built from the same static methods compare equal to the ones already
        // subscribed, so -= detaches the dialog-showing handlers.
        Application.ThreadException -= (ThreadExceptionEventHandler)Delegate.CreateDelegate(typeof(ThreadExceptionEventHandler), manager.GetMethod("OnThreadException", BindingFlags.Static | BindingFlags.NonPublic));
        AppDomain.CurrentDomain.UnhandledException -= (UnhandledExceptionEventHandler)Delegate.CreateDelegate(typeof(UnhandledExceptionEventHandler), manager.GetMethod("OnUnhandledException", BindingFlags.Static | BindingFlags.NonPublic));
        // Start runs once per test in the same process, so removing Ignore before adding it keeps
        // a single subscription.
        Application.ThreadException -= Ignore;
        Application.ThreadException += Ignore;
        return (MainForm)app.GetProperty("MainForm", Private).GetValue(instance);
    }

    static void Ignore(object sender, ThreadExceptionEventArgs e) { }

    // The shown main window of an ID system whose instrument is the stand-in.
    static MainForm StartId()
    {
        // These settings are static and are read while the window is created, so they must be set
        // before Start.
        SystemSettings.Value.SystemType = SystemType.ID;
        InstrumentSettings.Value.Url = "127.0.0.1";
        InstrumentSettings.Value.Type = SystemType.PyroMarkID;
        MainForm main = Start();
        main.Show();
        return main;
    }

    /// <summary>
    /// Reads the window's private MDI controller, which the tests use in place of the menu
    /// commands.
    /// </summary>
    static MDIController Mdi(MainForm main) => (MDIController)typeof(MainForm).GetField("m_mdi_controller", Private).GetValue(main);

    static Process StandIn()
    {
        // Climbs from the test output folder until a folder holds the script. At the root,
        // GetDirectoryName returns null and Path.Combine throws, so the test fails there.
        string dir = AppDomain.CurrentDomain.BaseDirectory;
        while (!File.Exists(Path.Combine(dir, "stubs/instrument/instrument.py"))) dir = Path.GetDirectoryName(dir);
        var p = Process.Start(new ProcessStartInfo("python3", $"\"{dir}/stubs/instrument/instrument.py\" --interval 0.05") { UseShellExecute = false, RedirectStandardOutput = true });
        // Blocks until the script writes its first output line, so the tests only go on once it is
        // running.
        p.StandardOutput.ReadLine();
        return p;
    }

    static void Pump(Func<bool> done)
    {
        // Processes pending window messages every 20 ms until the condition holds or 15000 ms
        // pass. A timeout returns quietly and leaves the failure to the caller's assertion.
        for (var w = Stopwatch.StartNew(); !done() && w.ElapsedMilliseconds < 15000; Thread.Sleep(20)) Application.DoEvents();
    }

    static IWellSetup Assay()
    {
        IWellSetup setup = F.CreateWellSetup();
        setup.Name = "Assay 1";
        // Both dispensation orders get the same six substances, which the run test later reads
        // back as "ACGTAC".
        setup.DispensationOrder = setup.MultiShotDispensationOrder = "ACGTAC";
        return setup;
    }

    static string Save(IPyroSmartBO bo, string name)
    {
        // A 32-digit GUID prefix keeps parallel or repeated runs from sharing a file, and the
        // suffix keeps the extension. The business object is closed once it has been written.
        string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + name);
        F.Save(bo, path);
        bo.Close();
        return path;
    }

    // What MainForm.OpenFileInPyroMark does with a run that has readings, in CpG mode (the analysis
    // mode that opens on an ID system).
    static AnalysisChildForm OpenAnalysis(MainForm main, string path)
    {
        var run = (RunBO)F.Load(path);
        // The pyrograms are characterized before the form is built from the run.
        PririRa.BusinessLayer.Analysis.BaseAnalysis.CharacterizePyrograms(run);
        // The form's title becomes "mA - " plus the file name, which the save test checks.
        AnalysisChildForm form = AnalysisChildFormBaseFactory.CreateAnalysisChildForm("mA", run, Mdi(main), false, null);
        main.SetAndActivateMdiChild(form);
        return form;
    }

    [Fact]
    public void ProgramStartsToTheMainWindow()
    {
        using (MainForm main = Start())
        {
            Assert.True(main.IsMdiContainer);
            Assert.Equal("&File", main.MainMenuStrip.Items[0].Text);
            Assert.NotNull(Item(main.MainMenuStrip.Items, "q24ToolStripMenuItem"));
        }
    }

    [Fact]
    public void ProcessedRunOpensForAnalysisAndIsSaved()
    {
        IRun run = F.CreateRunQ24("Methylation");
        run.SetWellSetup(Assay(), 0);
        run.Start("ID", "0", "127.0.0.1", SystemType.ID);
        // Each of the eight substances is dispensed 500 ms after the last reading, then read five
        // times 1000 ms apart. The first dispensation is at 500 with readings at 1000 to 5000, and
        // the second is at 5500.
        long t = 0;
        foreach (char substance in "ESACGTAC")
        {
            run.AddDispensation(substance, t + 500, 0);
            for (int i = 1; i <= 5; i++)
                run.AddIntensities(new ArrayList(Enumerable.Repeat(10.0 + 50.0 / i, 24).ToArray()), t += 1000);
        }
        run.Finish();
        string path = Save((IPyroSmartBO)run, ".pyrorun");
        // The write time is put back to the year 2000, so a later year after the click can only
        // come from the save writing the file.
        File.SetLastWriteTimeUtc(path, new DateTime(2000, 1, 1));
        MainForm main = StartId();
        try
        {
            AnalysisChildForm form = OpenAnalysis(main, path);
            Assert.Same(form, main.ActiveMdiChild);
            Assert.Equal("mA - " + Path.GetFileName(path), form.Text);
            // The handler is called directly with a null sender, since it acts on the active MDI
            // child.
            typeof(MainForm).GetMethod("toolStripButtonSave_Click", Private).Invoke(main, new object[] { null, EventArgs.Empty });
            Assert.True(File.GetLastWriteTimeUtc(path).Year > 2000);
            form.Close();
        }
        finally
        {
            main.Dispose();
            SystemSettings.Value.SystemType = SystemType.Q24;
        }
    }

    [Fact]
    public void InstrumentMenuOpensAndClosesTheCoverOfTheStandIn()
    {
        Process instrument = StandIn();
        MainForm main = StartId();
        try
        {
            // What the Test dispensation item opens after the user confirms; its text tells the result.
            Func<string> testDispensation = () =>
            {
                using (var form = new TestDispensationForm(InstrumentSettings.Value.Url, 1103))
                {
                    form.Show();
                    var status = (Label)typeof(TestDispensationForm).GetField("tbStatus", Private).GetValue(form);
                    // Waits until the form fills its status label with the instrument's answer, or
                    // until Pump gives up.
                    Pump(() => status.Text != "");
                    return status.Text;
                }
            };
            Assert.True(Item(main.MainMenuStrip.Items, "instrumentToolStripMenuItem").Enabled);
            // With the cover open, the first test dispensation must be refused, and it succeeds
            // once the cover is closed.
            Item(main.MainMenuStrip.Items, "openCoverToolStripMenuItem").PerformClick();
            Assert.Equal("Close the cover before the test dispensation", testDispensation());
            Item(main.MainMenuStrip.Items, "closeCoverToolStripMenuItem").PerformClick();
            Assert.Equal("Test dispen successful", testDispensation());
        }
        finally
        {
            main.Dispose();
            instrument.Kill();
            SystemSettings.Value.SystemType = SystemType.Q24;
        }
    }

    [Fact]
    public void PreferencesWithoutInstrumentAddressDisableRunsAndTheInstrumentMenu()
    {
        MainForm main = StartId();
        try
        {
            // What the Preferences item does behind its dialog: the form saves, the controller tells the window.
            Action<string> preferences = url =>
            {
                using (var form = new PreferencesForm(Mdi(main).InstrumentSettingsValue, true))
                {
                    form.Show();
                    ((InstrumentSetupControl)form.Controls.Find("instrumentSetupControl1", true).Single()).Url = url;
                    ((Button)form.Controls.Find("btSave", true).Single()).PerformClick();
                }
                // Saving alone does not change the window: the controller re-reads the settings
                // only when told.
                Mdi(main).InstrumentSettingsChanged();
            };
            // An empty address turns off both running and the Instrument menu.
            preferences("");
            Assert.False(Mdi(main).RunEnabled);
            Assert.False(Item(main.MainMenuStrip.Items, "instrumentToolStripMenuItem").Enabled);
            // Setting the address back also restores the shared setting for the tests that follow.
            preferences("127.0.0.1");
            Assert.True(Mdi(main).RunEnabled);
        }
        finally
        {
            main.Dispose();
            SystemSettings.Value.SystemType = SystemType.Q24;
        }
    }

    // The run window (RunView) ends every run in MainForm.RunFinished, which reopens the file through
    // the hidden version check and its message box; so the run goes through the run's controller and
    // the instrument manager, as RunView joins them, and its result opens for analysis.
    [Fact]
    public void RunSetupRunsToItsEndOnTheStandInAndOpensForAnalysis()
    {
        IRun setup = F.CreateRunQ24("Methylation");
        setup.SetWellSetup(Assay(), 0);
        var method = (InstrumentSetupBO)F.CreateInstrumentSetup();
        // The run's instrument setup is cleared and typed as ID, so it fits the ID system that
        // StartId configures.
        method.ClearAllValuesAndSetTypeToID();
        setup.SetInstrumentSetup(method);
        string path = Save((IPyroSmartBO)setup, ".pyrorun");
        Process instrument = StandIn();
        MainForm main = StartId();
        try
        {
            var controller = new RunController((IRun)F.Load(path), Mdi(main));
            var manager = new InstrumentManager();
            var end = new ManualResetEventSlim();
            // Each instrument event is forwarded to the controller in the order of a run: new run,
            // dispensations, camera readings, end of run.
            manager.OnNewRunEvent += id => ((IRun)controller.Document).Start(controller.InstrumentName, controller.InstrumentSerialNumber, controller.InstrumentUrl, controller.InstrumentType);
            manager.OnDispensationEvent += (n, well, reagent, time) => controller.AddDispensation(time, well, reagent);
            manager.OnCameraEvent += (n, picture, time) => controller.AddIntensities(time, picture);
            // The flag is set only after EndOfRun has handled the end, so the wait below covers
            // the whole run.
            manager.OnEndOfRunEvent += (ok, time) => { controller.EndOfRun(time, false); end.Set(); };
            manager.Run(controller.InitProcessParameters(), controller.InstrumentUrl, 1103);
            // Waits up to 15000 ms for the end of the run. False fails the test instead of hanging
            // it.
            Assert.True(end.Wait(15000));
            Assert.True(controller.ValidatePlateSetupWithRunData());
            // The document is closed before the path is loaded again, and the load expects
            // EndOfRun to have written the finished run to that path.
            controller.Document.Close();

            AnalysisChildForm form = OpenAnalysis(main, path);
            IRun run = (IRun)F.Load(path);
            Assert.Equal(RunState.Finished, run.State);
            Assert.Equal("ACGTAC", new string(run.GetDispensationOrder(0)));
            // Six dispensations in "ACGTAC" give six intensity values for well 0.
            Assert.Equal(6, run.GetWellData(0).GetInstensities().Length);
            Assert.Same(form, main.ActiveMdiChild);
        }
        finally
        {
            main.Dispose();
            instrument.Kill();
            SystemSettings.Value.SystemType = SystemType.Q24;
        }
    }

    [Fact]
    public void AboutShowsTheProgramAndThatNoPlugInIsLoaded()
    {
        // Built from whatever the shared plug-in manager holds at that moment, so the assertions
        // expect it to be empty.
        var controller = new AboutFormController(PlugInManager.Instance.GetAllPlugIns());
        using (var about = new AboutForm(controller))
        {
            Assert.StartsWith("About", about.Text);
            Assert.False(controller.PlugInsLoaded);
            Assert.Equal("No plug-ins are loaded.", controller.Description);
        }
    }

    [Fact]
    public void PlugInFoldersWithoutPlugInsLoadNothing()
    {
        string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        Directory.CreateDirectory(Path.Combine(folder, "assays"));
        // One folder exists but holds no plug-ins, and the other does not exist. Neither may throw
        // or add a plug-in.
        PlugInManager.Instance.LoadPlugins(folder, Path.Combine(folder, "missing"));
        Assert.Empty(PlugInManager.Instance.GetAllPlugIns());
        Directory.Delete(folder, true);
    }

    [Fact]
    public void PlugInNeedsTheNumericPartsOfItsHostVersion()
    {
        // "1.2.x" with "1.2.7" passes, but "1.3" with "1.2.7" fails, so the numeric parts that are
        // given must match.
        Assert.True(PlugInManager.Instance.AreVersionsCompatible("1.2.x", "1.2.7"));
        Assert.False(PlugInManager.Instance.AreVersionsCompatible("1.3", "1.2.7"));
    }

    // A plug-in rejected for its host version is reported without being created.
    [Fact]
    public void RejectedPlugInIsNotCreated()
    {
        var errors = new System.Collections.Generic.List<string>();
        // The factory throws if it is ever called, so an empty result with no exception shows that
        // the filter read only the metadata.
        var plugIn = new Lazy<IPlugInReportFactory, MetaData>(() => throw new InvalidOperationException(), new MetaData());
        Assert.Empty(PlugInManager.Instance.FilterPluginsByRequiredHostVersion(new[] { plugIn }, errors));
        Assert.Single(errors);
    }

    /// <summary>
    /// A required host version of 999, which the filter in RejectedPlugInIsNotCreated rejects.
    /// </summary>
    class MetaData : IPlugInMetaData { public string RequiredHostVersion => "999"; }

    [Fact]
    public void LicenceCheckWithoutLicenceFileRefuses()
    {
        Type check = typeof(MainForm).Assembly.GetType("Sellezo.PyroSmart.Application.LicenceCheck");
        // CheckLicenses is static, so it is invoked with no target or arguments.
        Assert.False((bool)check.GetMethod("CheckLicenses").Invoke(null, null));
    }

    // The run window logs each instrument message with the time since the start of the run as
    // hours:minutes:seconds; 24 min 5 s is not a day.
    [Fact]
    public void RunLogShowsTheTimeSinceTheRunStarted()
    {
        using (var view = new RunView())
        {
            // 24 × 60 + 5 = 1445 s, passed as 1,445,000 ms, which the log shows as 0000:24:05 with
            // a four-digit hours field.
            view.AddMsgToLog((24 * 60 + 5) * 1000L, "Dispensing");
            var log = (TextBox)typeof(RunView).GetField("txtBoxLog", Private).GetValue(view);
            Assert.Equal("0000:24:05\tDispensing\r\n", log.Text);
        }
    }
}
