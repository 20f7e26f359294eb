using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PririRa.Gui;
using PririRa.Gui.About;
using PririRa.PlugIns;
using Xunit;

// The start (039) and the main window (024) with its plug-in manager (031), under xvfb.
public class ShellTests
{
    static ToolStripMenuItem Item(ToolStripItemCollection items, string name) =>
        items.OfType<ToolStripMenuItem>().Select(i => i.Name == name ? i : Item(i.DropDownItems, name)).FirstOrDefault(i => i != null);

    [Fact]
    public void ProgramStartsToTheMainWindow()
    {
        Type app = typeof(MainForm).Assembly.GetType("Sellezo.PyroSmart.Application.SingleInstanceApp");
        var instance = Activator.CreateInstance(app, true);
        app.GetMethod("OnCreateMainForm", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(instance, null);
        var main = (MainForm)app.GetProperty("MainForm", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(instance);
        Assert.True(main.IsMdiContainer);
        Assert.Equal("&File", main.MainMenuStrip.Items[0].Text);
        Assert.NotNull(Item(main.MainMenuStrip.Items, "q24ToolStripMenuItem"));
        main.Dispose();
        // The start hooked the global exception handlers (they show a dialog): unhook them for the other tests.
        Type manager = typeof(MainForm).Assembly.GetType("Sellezo.PyroSmart.MainApplication.UnhandledExceptionManager");
        Application.ThreadException -= (System.Threading.ThreadExceptionEventHandler)Delegate.CreateDelegate(typeof(System.Threading.ThreadExceptionEventHandler), manager.GetMethod("OnThreadException", BindingFlags.Static | BindingFlags.NonPublic));
        AppDomain.CurrentDomain.UnhandledException -= (UnhandledExceptionEventHandler)Delegate.CreateDelegate(typeof(UnhandledExceptionEventHandler), manager.GetMethod("OnUnhandledException", BindingFlags.Static | BindingFlags.NonPublic));
    }

    [Fact]
    public void AboutShowsTheProgramAndThatNoPlugInIsLoaded()
    {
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
        PlugInManager.Instance.LoadPlugins(folder, Path.Combine(folder, "missing"));
        Assert.Empty(PlugInManager.Instance.GetAllPlugIns());
        Directory.Delete(folder, true);
    }

    [Fact]
    public void PlugInNeedsTheNumericPartsOfItsHostVersion()
    {
        Assert.True(PlugInManager.Instance.AreVersionsCompatible("1.2.x", "1.2.7"));
        Assert.False(PlugInManager.Instance.AreVersionsCompatible("1.3", "1.2.7"));
    }

    [Fact]
    public void LicenceCheckWithoutLicenceFileRefuses()
    {
        Type check = typeof(MainForm).Assembly.GetType("Sellezo.PyroSmart.Application.LicenceCheck");
        Assert.False((bool)check.GetMethod("CheckLicenses").Invoke(null, null));
    }
}
