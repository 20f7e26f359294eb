using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Xsl;
using PririRa.BusinessLayer.BusinessObjects;
using PririRa.Gui;
using PririRa.Gui.Base;
using PririRa.Gui.UserControls;
using PririRa.Gui.UserControls.Preferences;
using PririRa.Gui.Utils;
using PririRa.Interfaces;
using Xunit;

namespace PyroSmart.Tests
{
    // The shortcut browser (ShortcutBrowserControl) as the main window creates it, under xvfb.
    // Jobs whose dialogs would open modally are driven up to the dialog; the main window's method
    // behind it is called directly. Files are made with the business layer in a temp folder.
    // Past these steps the main window stops on hidden strings and the FileExtensions key check
    // (open: the file version; copy and rerun: the run setup view; conversions: the file names).
    public class ShortcutBrowserTests : IDisposable
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        static readonly PyroSmartBOFactory F = PyroSmartBOFactory.Instance();
        // A folder shortcut's watcher watches the folder's parent: a private parent keeps other
        // programs' temp files from refreshing the tree during a test.
        readonly string dir = Path.Combine(Path.GetTempPath(), "shortcuts-" + Guid.NewGuid().ToString("N"), "folder");
        readonly string[] savedShortcuts = ApplicationAppearanceSettings.Value.FolderShortcuts;
        readonly MainForm main = new MainForm();
        readonly ShortcutBrowserControl browser;
        readonly List<string> opened = new List<string>();

        public ShortcutBrowserTests()
        {
            Directory.CreateDirectory(dir);
            browser = (ShortcutBrowserControl)typeof(MainForm).GetField("shortcutBrowserControl1", Any).GetValue(main);
            main.Size = new System.Drawing.Size(1000, 700);
            main.PerformLayout();
            Tree.CreateControl(); // a window handle, as in the shown main window
            Call("ShortcutBrowserControl_Load", null, EventArgs.Empty);
        }

        public void Dispose()
        {
            ApplicationAppearanceSettings.Value.FolderShortcuts = savedShortcuts;
            ApplicationAppearanceSettings.Value.Save();
            main.Dispose();
            Directory.Delete(Path.GetDirectoryName(dir), true);
        }

        object Call(string method, params object[] args) => typeof(ShortcutBrowserControl).GetMethod(method, Any).Invoke(browser, args);
        TreeView Tree => (TreeView)typeof(ShortcutBrowserControl).GetField("shortcutTree", Any).GetValue(browser);
        TreeNode Shortcut(string path) => Tree.Nodes[0].Nodes.Cast<TreeNode>().FirstOrDefault(n => ((TreeNodeInfo)n.Tag).Source == path);

        // Replaces the main window's handler of one browser event (its dialog would open) by a recorder.
        void Record(string field) => typeof(ShortcutBrowserControl).GetField(field, Any).SetValue(browser,
            field == "fileOpenSelected" ? (Delegate)new fileOpenSelectedTypeHandler((f, a, d, t) => opened.Add(f + "|" + a + "|" + t))
                                       : new fileOpenSelectedHandler(f => opened.Add(f)));

        string SaveRun(string name, bool q96)
        {
            IRun run = q96 ? F.CreateRunQ96("AQ") : F.CreateRunQ24("AQ");
            IWellSetup assay = F.CreateWellSetup();
            assay.Name = "Assay 1";
            assay.DispensationOrder = assay.MultiShotDispensationOrder = "GATC";
            run.SetWellSetup(assay, 0);
            run.SetWellSetup(assay, run.NrWells - 1);
            string path = Path.Combine(dir, name);
            F.Save((IPyroSmartBO)run, path);
            return path;
        }

        // Adds the temp folder as a shortcut, opens it in the tree and selects the file's node.
        TreeNode SelectFile(string path)
        {
            Call("AddFolderShortcut", dir);
            TreeNode folder = Shortcut(dir);
            folder.Expand();
            Tree.SelectedNode = folder.Nodes.Cast<TreeNode>().First(n => ((TreeNodeInfo)n.Tag).Source == path);
            return Tree.SelectedNode;
        }

        [Fact]
        public void FolderShortcutIsSavedReadBackAndDeleted()
        {
            Call("AddFolderShortcut", dir);
            ApplicationAppearanceSettings.Value.Reload();
            Assert.Contains(dir, ApplicationAppearanceSettings.Value.FolderShortcuts);
            Call("reloadTreeView");
            Tree.SelectedNode = Shortcut(dir);
            Assert.NotNull(Tree.SelectedNode);

            Call("deleteShortcutToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Null(Shortcut(dir));
            Assert.DoesNotContain(dir, ApplicationAppearanceSettings.Value.FolderShortcuts);
        }

        [Fact]
        public void OpenAndAnalyzeAsHandTheFileToTheMainWindow()
        {
            string path = SaveRun("plate.psq", false);
            TreeNode node = SelectFile(path);
            Record("fileOpenSelected");

            Call("treeViewShortcuts_NodeMouseDoubleClick", null, new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 2, 0, 0));
            Call("aQToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { path + "||NotSet", path + "|aq|Standard" }, opened);
        }

        [Fact]
        public void CopyAndRerunMakesANewRunFromTheRunFile()
        {
            string path = SaveRun("plate.psq", false);
            SelectFile(path);
            Record("copyAndReRun");
            Call("copyAndRerunToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { path }, opened);

            IRun copy = F.CopyRunInfoAndRunSetupFromRun(path);
            Assert.Equal(new[] { 0, 23 }, copy.GetActiveWells());
            Assert.Equal("Assay 1", copy.GetWellSetupName(23));
        }

        [Fact]
        public void ConvertQCpGToPyretSplitsA96WellRun()
        {
            string path = SaveRun("plate.psq", true);
            SelectFile(path);
            Record("convertFromQCpGtoPyret");
            Call("convertQCpGToPyretToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { path }, opened);

            // MainForm.ConvertFromQCpGtoPyret splits the run so; the files' names end in hidden strings.
            var runs = PyroSmartDataTransforms.ConvertToPyretRunFile(path).Cast<IRun>().ToList();
            Assert.Equal(5, runs.Count);
            Assert.All(runs, r => Assert.Equal(24, r.NrWells));
        }

        [Fact]
        public void ConvertQCpGToQ96HandsTheRunToTheMainWindow()
        {
            string path = SaveRun("plate.psq", true);
            SelectFile(path);
            Record("convertFromQCpGtoQ96");
            Call("convertQCpGToQ96ToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { path }, opened);
        }

        [Fact]
        public void RunInformationReportsTheRunAndItsWells()
        {
            string path = SaveRun("plate.psq", false);
            SelectFile(path);
            // What runInformationToolStripMenuItem_Click does up to the report window (modal).
            var run = (RunBO)Call("CopyRunBOFrom", path);
            var controller = new AnalysisPolymorphismController(new BaseAnalysisController(run, new MDIController(null)));
            string html = controller.GenHtmlHelper(F.XMLSerialize(controller.Document),
                Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Style Sheets\RunInfo.xsl"), new XsltArgumentList());
            Assert.Contains("Run Information: plate", html);
            Assert.Contains("<td>C8</td>", html);
        }

        [Fact]
        public void FolderPropertiesCountRunsAndFolders()
        {
            SaveRun("a.pyrorun", false);
            Directory.CreateDirectory(Path.Combine(dir, "sub"));
            Call("AddFolderShortcut", dir);
            var info = (TreeNodeInfo)Shortcut(dir).Tag;
            // What propertiesToolStripMenuItem_Click does for a folder before showing the form.
            using (var form = new DirPropertyForm { FileName = info.Name, Location = info.Source })
            {
                Label Text(string name) => (Label)typeof(DirPropertyForm).GetField(name, Any).GetValue(form);
                Assert.Equal("1 Pyro Files (0 Assay Files/1 Run Files)", Text("lblContainsFiles").Text);
                Assert.Equal("1 Folders", Text("lblContainsFolders").Text);
            }
        }

        [Fact]
        public void NewAssaySetupIsSavedByTheMainWindow()
        {
            string path = Path.Combine(dir, "new assay.pyro");
            typeof(MainForm).GetMethod("shortcutBrowserControl1_OnNewAssaySetup", Any).Invoke(main, new object[] { path, "SQA", "", "BuiltInAssaySetup" });
            IWellSetup setup = (IWellSetup)F.Load(path);
            Assert.Equal("SQA", setup.AssayType);
        }

        [Fact]
        public void NewRunSetupIsSavedByTheMainWindow()
        {
            string path = Path.Combine(dir, "new run.pyrorun");
            typeof(MainForm).GetMethod("shortcutBrowserControl1_OnNewPlugInRunSetup", Any).Invoke(main, new object[] { path, "StandardRun", "" });
            Assert.Equal(24, ((IRun)F.Load(path)).NrWells);
        }
    }
}
