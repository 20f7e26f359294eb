/*
 * Tests that need the instrument wrap themselves in a StandIn, which runs a Python script on port
 * 1103 and kills it on dispose. Private buttons, labels and fields are reached by name through
 * Field, and clicking them drives the controls as a user would. Plate subclasses PlateSetupControl
 * to reach its protected drag-drop and key handling, so the plate tests can drop a saved .pyro
 * path on a cell and press keys. The plate's events are wired to a RunSetupController, so the
 * asserts read the run's wells as well as the plate's cells.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using PririRa.BusinessLayer.BusinessObjects;
using PririRa.Gui;
using PririRa.Gui.Base;
using PririRa.Gui.Base.Properties;
using PririRa.Gui.UserControls.PlateSetupControl;
using PririRa.Instrument.IDMD.Client;
using PririRa.Interfaces;
using PririRa.Utils.Instrument;

namespace PyroSmart.Tests
{
    // The instrument setup control, the test dispensation form (against the instrument stand-in on
    // 127.0.0.1 at the port the screens use, 1103) and loading an assay into the plate's wells.
    public class SettingsAndPlateTests
    {
        /// <summary>
        /// Runs the instrument script under python3 with a 0.05 interval for as long as the object
        /// lives.
        /// </summary>
        sealed class StandIn : IDisposable
        {
            readonly Process process;

            public StandIn()
            {
                // Looks for stubs/instrument/instrument.py under the base directory and up to
                // seven parent levels; First throws if no level has it.
                string script = Enumerable.Range(0, 8).Select(i => Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
                    string.Concat(Enumerable.Repeat("../", i)), "stubs/instrument/instrument.py")).First(File.Exists);
                process = Process.Start(new ProcessStartInfo("python3", $"\"{script}\" 1103 --interval 0.05")
                { UseShellExecute = false, RedirectStandardOutput = true });
                // Blocks until the script writes its first line, so no test talks to the port
                // before that.
                process.StandardOutput.ReadLine();
            }

            public void Dispose()
            {
                // Kill throws on a process that has already exited, hence the check.
                if (!process.HasExited) process.Kill();
                process.Dispose();
            }
        }

        class Plate : PlateSetupControl
        {
            public void Drop(object data, int cell)
            {
                // Cells are numbered row by row, so with 8 columns cell 2 is column 2, row 0; the
                // point lies 5 pixels inside the cell's top-left corner, in screen coordinates.
                var p = PointToScreen(new System.Drawing.Point(GetColumnStart(cell % Columns) + 5, GetRowStart(cell / Columns) + 5));
                // The data object carries the file path as a drop from a file browser would, with
                // Copy allowed and chosen.
                OnDragDrop(new DragEventArgs(new DataObject(data), 0, p.X, p.Y, DragDropEffects.Copy, DragDropEffects.Copy));
            }

            public void Key(Keys keys)
            {
                // Builds a key message for the plate's own handle so ProcessCmdKey handles the
                // keys as it would a real key press.
                Message m = Message.Create(Handle, 0x100, IntPtr.Zero, IntPtr.Zero);
                ProcessCmdKey(ref m, keys);
            }
        }

        /// <summary>
        /// The field must be a non-public instance field found on the object's runtime type, else
        /// GetValue is called on null.
        /// </summary>
        static T Field<T>(object o, string name) =>
            (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        // Test connection tells its result through OnSaveEnabled, then in a message box: the handler
        // stops it there by throwing.
        static bool TestConnection(InstrumentSetupControl control)
        {
            // Stays null if OnSaveEnabled never fires, and then result.Value throws.
            bool? result = null;
            InstrumentSetupControl.saveEnabledChangeDelegate stop = ok => { result = ok; throw new OperationCanceledException(); };
            control.OnSaveEnabled += stop;
            // Reflection wraps the handler's exception in a TargetInvocationException, which is
            // unwrapped below.
            var e = Assert.Throws<TargetInvocationException>(() => typeof(InstrumentSetupControl)
                .GetMethod("TestConnection", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, null));
            // Removed again so a second call does not run two handlers.
            control.OnSaveEnabled -= stop;
            Assert.IsType<OperationCanceledException>(e.InnerException);
            return result.Value;
        }

        [Fact]
        public void InstrumentIsFoundClearedAndItsConnectionTested()
        {
            using (new StandIn())
            using (var form = new Form())
            {
                var control = new InstrumentSetupControl();
                form.Controls.Add(control);
                form.Show();
                Field<Button>(control, "btFindInstrument").PerformClick();
                Assert.Equal("localhost", control.SerialNumber);
                Assert.Equal("127.0.0.1", control.Url);
                Assert.Equal(SystemType.PSQ96MA, control.InstrumentType);
                Assert.True(control.SaveEnabled);

                Field<Button>(control, "btClear").PerformClick();
                Assert.Equal("", control.Url);
                Assert.False(control.SaveEnabled);
                Assert.False(Field<Button>(control, "btTestConnection").Enabled);

                control.Url = "127.0.0.1";
                Assert.True(TestConnection(control));
                // Nothing listens on this address, so the test fails.
                control.Url = "127.0.0.2";
                Assert.False(TestConnection(control));
            }
        }

        // Shows the form (it connects and starts the test dispensation on Load) and waits for the
        // instrument's end or error, after which the form shows its close button.
        static TestDispensationForm TestDispensation()
        {
            var form = new TestDispensationForm("127.0.0.1", 1103);
            form.Show();
            // Polls for up to 20 seconds, pumping messages every 20 ms so the form's Load and its
            // updates can run.
            for (var end = DateTime.Now.AddSeconds(20); !Field<Button>(form, "btnClose").Visible && DateTime.Now < end; Thread.Sleep(20))
                Application.DoEvents();
            Assert.True(Field<Button>(form, "btnClose").Visible);
            return form;
        }

        [Fact]
        public void TestDispensationRunsToItsEnd()
        {
            using (new StandIn())
            using (var form = TestDispensation())
            {
                Assert.Equal(LocalizedUserMessages.TestDispenSuccessful, Field<Label>(form, "tbStatus").Text);
                // The bar ends at 50 when the dispensation completes.
                Assert.Equal(50, Field<ProgressBar>(form, "progressBar1").Value);
            }
        }

        [Fact]
        public void EntryDroppedOnSelectedWellsIsLoadedAndDeleted()
        {
            var factory = PyroSmartBOFactory.Instance();
            IWellSetup setup = factory.CreateWellSetup();
            setup.DispensationOrder = setup.MultiShotDispensationOrder = "GATC";
            string name = Guid.NewGuid().ToString("N"), path = Path.Combine(Path.GetTempPath(), name + ".pyro");
            factory.Save((IPyroSmartBO)setup, path);

            IRun run = factory.CreateRunQ24("AQ");
            var controller = new RunSetupController(run, null);
            controller.EstimatedTimeChanged += t => { };
            using (var form = new Form { Width = 500, Height = 300 })
            {
                // Three rows of eight give 24 wells, numbered 0 to 23.
                var plate = new Plate { Dock = DockStyle.Fill, Rows = 3, Columns = 8 };
                plate.SetCellType(new Well());
                form.Controls.Add(plate);
                form.Show();
                // Cells start disabled, so each is enabled before it can be selected or take a
                // drop.
                for (int i = 0; i < plate.Cells.Count; i++) plate.EnableCell(i, true);
                plate.OnLoadEntryFromFile += (cells, file) => controller.LoadEntry(file, cells);
                plate.OnDeleteCells += controller.DeleteCells;

                // Cell 1 is selected and Shift+Right extends the selection to cell 2; the drop on
                // cell 2 then loads the assay into both wells.
                plate.SelectCell(1);
                plate.Key(Keys.Shift | Keys.Right);
                plate.Drop(path, 2);
                // A well's setup name is the file name without its extension.
                Assert.Equal(name, run.GetWellSetupName(1));
                Assert.Equal(name, ((Well)plate.GetCell(2)).Entry);
                // Well 3 lies outside the selection and stays empty.
                Assert.Null(run.GetWellSetup(3));

                // The Delete key works on the part marked active, here the entry, which clears the
                // wells' setups in the run.
                Well.ActivePart = Well.Part.Entry;
                plate.Key(Keys.Delete);
                Assert.Empty(run.GetActiveWells());
            }
        }

        // A well ctrl-clicked a second time is deselected: it must leave the saved selection, so a
        // cut clears only the wells still selected (PlateSetupControl.Model.Selection).
        [Fact]
        public void WellCtrlClickedTwiceIsLeftOutOfTheCut()
        {
            var plate = new Plate { Rows = 3, Columns = 8 };
            plate.SetCellType(new Well());
            for (int i = 0; i < plate.Cells.Count; i++) plate.EnableCell(i, true);
            plate.GetCell(1).SetText("Sample 1");
            plate.GetCell(2).SetText("Sample 2");
            var selection = (Selection)typeof(PlateSetupControl)
                .GetField("_cellSelection", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(plate);

            plate.SelectCell(1);
            selection.StartNewActiveSelection(plate.GetCell(2), false, true);   // ctrl-click: 1 and 2
            selection.StartNewActiveSelection(plate.GetCell(2), false, true);   // ctrl-click again: 2 off

            Assert.Equal(new[] { 1 }, plate.GetSelectedCells().Select(c => c.CellNumber));
            // Cut returns only cell 1, so cell 2 keeps its text.
            Assert.Equal(new[] { 1 }, plate.Cut().Select(c => c.CellNumber));
            Assert.Equal("Sample 2", plate.GetCell(2).GetText());
        }
    }
}
