/*
 * Writes installer component keys and small run or setup files, then checks which program path and
 * name the launcher picks for each file: by plate layout for version 1_1 run files, Q96 before Q24
 * for an assay setup, the QCpG program for a version 1_0 file when Q96 is missing, and an empty or
 * null path when the matching program is not installed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Win32;
using PyroMarkLauncher;
using Xunit;

// The launcher: DecisionLogic and FileReader on files made here, Applications on Windows Installer
// component keys written to mono's registry (removed again after each test).
public class LauncherTests : IDisposable
{
    const string Components = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Installer\UserData\S-1-5-18\Components\";
    /// <summary>
    /// Component ids of the Q24, QCpG and Q96 programs; Install writes a key only for the ids a
    /// test lists.
    /// </summary>
    const string Q24 = "76952A1FF6E5905A91C54534D05F5AE4", QCpG = "B16E6D4266E9556D92EEC9D3FB268671", Q96 = "FE21317AD056CD61BF4C4914F6C1226A";
    readonly string dir = Path.Combine(Path.GetTempPath(), "launcher-" + Guid.NewGuid().ToString("N"));
    /// <summary>
    /// Ids written by this test, so Dispose removes only those keys.
    /// </summary>
    readonly List<string> written = new List<string>();

    public LauncherTests() { Directory.CreateDirectory(dir); }

    public void Dispose()
    {
        foreach (string id in written) // with the trailing \ the launcher opens it with: mono caches keys by that path
            Registry.LocalMachine.DeleteSubKeyTree(Components + id + "\\", false);
        Directory.Delete(dir, true);
    }

    void Install(params string[] ids)
    {
        foreach (string id in ids)
        {
            // The launcher reads the program path from the value with this fixed name under the
            // component key; here it is /opt/<id>.exe, which Path24 and Path96 rebuild.
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(Components + id))
                key.SetValue("5A1C0E4B2D3F4A6B8C9D0E1F2A3B4C5D", "/opt/" + id + ".exe");
            written.Add(id);
        }
    }

    static string Path24 => "/opt/" + Q24 + ".exe";
    static string Path96 => "/opt/" + Q96 + ".exe";

    // FileReader reads the first 500 bytes, so the files are padded past that.
    string Make(string name, string xml, int pad = 500)
    {
        string path = Path.Combine(dir, name);
        // Trailing spaces do not change the XML but make the file at least 500 bytes long; pad 0
        // gives a short file.
        File.WriteAllText(path, xml + new string(' ', pad));
        return path;
    }

    /// <summary>
    /// A run file whose namespace carries the version, for example 1_1, and whose plate layout
    /// holds one element naming the well count.
    /// </summary>
    static string Run(string version, string layout) =>
        "<PyroSmartDO xmlns=\"PyroSmartDO_" + version + ".xsd\"><Run><Name>r</Name><PlateLayout><" + layout + " /></PlateLayout></Run></PyroSmartDO>";

    static string Start(string file, out string appName, out PyroFileVersion version)
    {
        appName = "";
        version = PyroFileVersion.Unknown;
        // Returns the chosen program path and fills in the program name and the file version
        // through the ref arguments.
        return new DecisionLogic(new FileReader(file)).GetStartApplication(ref appName, ref version);
    }

    [Fact]
    public void InstalledProgramPathIsReadFromItsInstallerComponentKey()
    {
        Install(Q24);
        Assert.Equal(Path24, Applications.GetPyroMarkQ24ApplicationPath());
        Assert.Null(Applications.GetPyroMarkQ96ApplicationPath());
    }

    [Fact]
    public void RunFileWith96WellPlateOpensInQ96()
    {
        Install(Q24, Q96);
        Assert.Equal(Path96, Start(Make("plate.pyrorun", Run("1_1", "PlateLayout_96Wells")), out string app, out _));
        Assert.Equal("PyroMark Q96", app);
    }

    [Fact]
    public void RunFileWith24WellPlateOpensInQ24()
    {
        Install(Q24, Q96);
        Assert.Equal(Path24, Start(Make("plate.pyrorun", Run("1_1", "PlateLayout_24Wells")), out string app, out _));
        Assert.Equal("PyroMark Q24", app);
    }

    [Fact]
    public void AssaySetupOpensInQ96First()
    {
        Install(Q24, Q96);
        string file = Make("assay.pyrosetup", "<PyroSmartDO xmlns=\"PyroSmartDO_1_1.xsd\"><AssaySetup /></PyroSmartDO>");
        Assert.Equal(Path96, Start(file, out _, out PyroFileVersion version));
        Assert.Equal(PyroFileVersion.OneDotOne, version);
    }

    [Fact]
    public void UnknownFileGivesNoProgramAndUnknownVersion()
    {
        Install(Q24, Q96);
        // A file without the run document root gives an empty path and an Unknown version.
        Assert.Equal("", Start(Make("notes.txt", "<notes />"), out _, out PyroFileVersion version));
        Assert.Equal(PyroFileVersion.Unknown, version);
    }

    [Fact]
    public void Version10FileFallsBackToQCpGWithoutQ96()
    {
        Install(Q24, QCpG);
        Assert.Equal("/opt/" + QCpG + ".exe", Start(Make("old.pyrorun", Run("1_0", "PlateLayout_96Wells")), out string app, out _));
        Assert.Equal("PyroMark Q-CpG", app);
    }

    [Fact]
    public void Version11FileWithoutQ96AndQ24GivesNoProgram()
    {
        Install(QCpG);
        // With only QCpG installed a 1_1 file gets an empty path, and the name lists both programs
        // it would need.
        Assert.Equal("", Start(Make("plate.pyrorun", Run("1_1", "PlateLayout_96Wells")), out string app, out _));
        Assert.Equal("PyroMark Q96 and PyroMark Q24", app);
    }

    [Fact]
    public void RunFileWhoseLayoutProgramIsMissingDoesNotTryTheOther()
    {
        Install(Q96);
        // With only Q96 installed, a 24-well file gives null rather than an empty string, and the
        // Q96 program is not offered instead.
        Assert.Null(Start(Make("plate.pyrorun", Run("1_1", "PlateLayout_24Wells")), out string app, out _));
        Assert.Equal("PyroMark Q24", app);
    }

    [Fact]
    public void FileShorterThan500BytesThrows()
    {
        // Reading a file under 500 bytes throws OverflowException.
        Assert.Throws<OverflowException>(() => new FileReader(Make("short.pyrorun", "<a />", 0)).GetFileVersion());
    }

    [Fact]
    public void RunFileWithoutContentThrowsOnPlateLayout()
    {
        string file = Make("empty.pyrorun", "<PyroSmartDO xmlns=\"PyroSmartDO_1_1.xsd\" />");
        // A run document with no Run element throws when its plate layout is looked up.
        Assert.Throws<InvalidOperationException>(() => new FileReader(file).GetApplicationType());
    }
}
