/*
 * Builds a form in code for editing the instrument methods held by an
 * InstrumentMethodManagementController. Choosing a method in the list opens it in the controller
 * and copies its values into the fields. Any field change writes all six values back to the
 * controller, and the loading flag keeps this from happening while the fields are being filled.
 * The buttons call the controller and then refresh the list or the fields wherever the
 * controller's state changed.
 */
using System;
using System.Windows.Forms;

namespace PririRa.Gui.InstrumentMethodManagement
{
    /// <summary>
    /// Manage instrument methods: pick a method, change its pressures, pulse times and note, and
    /// save, copy, delete or revert it to the default values, through
    /// InstrumentMethodManagementController.
    /// </summary>
    public class InstrumentMethodManagementForm : Form
    {
        private readonly InstrumentMethodManagementController _controller = new InstrumentMethodManagementController();
        private readonly ListBox methodList = new ListBox();
        /// <summary>
        /// The pressures are whole numbers from 0 to 2000 in steps of 1. The pulse times range from
        /// 0 to 1000 with one decimal place and a step of 0.1.
        /// </summary>
        private readonly NumericUpDown reagentPressure = Field(0, 2000, 0);
        private readonly NumericUpDown nucleotidePressure = Field(0, 2000, 0);
        private readonly NumericUpDown nucleotidePulseTime = Field(0, 1000, 1);
        private readonly NumericUpDown enzymePulseTime = Field(0, 1000, 1);
        private readonly NumericUpDown substratePulseTime = Field(0, 1000, 1);
        private readonly TextBox note = new TextBox();
        /// <summary>
        /// This is true while ShowMethod fills the fields. value_Changed ignores events during that
        /// time, so loading a method never writes half-updated values to the controller.
        /// </summary>
        private bool loading;

        public InstrumentMethodManagementForm()
        {
            Text = "Manage Instrument Methods";
            ClientSize = new System.Drawing.Size(520, 300);
            StartPosition = FormStartPosition.CenterParent;
            methodList.SetBounds(10, 10, 200, 240);
            methodList.SelectedIndexChanged += methodList_SelectedIndexChanged;
            Controls.Add(methodList);

            int y = 10;
            // Each row is placed 30 pixels below the last, starting at y=10, so the six rows sit
            // at 10, 40, and so on up to 160, which leaves y=200 for the buttons.
            foreach (var row in new[] {
                Tuple.Create("Reagent pressure", (Control)reagentPressure), Tuple.Create("Nucleotide pressure", (Control)nucleotidePressure),
                Tuple.Create("Nucleotide pulse time", (Control)nucleotidePulseTime), Tuple.Create("Enzyme pulse time", (Control)enzymePulseTime),
                Tuple.Create("Substrate pulse time", (Control)substratePulseTime), Tuple.Create("Note", (Control)note) })
            {
                Controls.Add(new Label { Text = row.Item1, Left = 220, Top = y + 3, Width = 140 });
                row.Item2.SetBounds(370, y, 140, 20);
                // TextChanged covers the note box. The numeric fields also get ValueChanged below,
                // so one change can call value_Changed twice, and each call copies all six values.
                row.Item2.TextChanged += value_Changed;
                Controls.Add(row.Item2);
                y += 30;
            }
            foreach (NumericUpDown field in new[] { reagentPressure, nucleotidePressure, nucleotidePulseTime, enzymePulseTime, substratePulseTime })
                field.ValueChanged += value_Changed;

            // Save leaves the list and fields as they are. Copy and Delete refill the list, which
            // reselects the first method, and Default values reloads the fields from the reverted
            // controller.
            AddButton("Save", 220, (s, e) => { _controller.SaveDocument(); });
            AddButton("Copy", 300, (s, e) => { _controller.CopyToNewMethod(); FillList(); });
            AddButton("Delete", 380, (s, e) => { _controller.DeleteDocument(); FillList(); });
            // Tops of 230 and 260 place these two buttons on rows below the first three, which sit
            // at the default top of 200.
            AddButton("Default values", 220, (s, e) => { _controller.Revert(); ShowMethod(); }, 230);
            AddButton("Close", 430, (s, e) => Close(), 260);
            FillList();
        }

        /// <summary>The method chosen in the list (empty when there is none).</summary>
        public string SelectedMethod
        {
            // The as cast gives null when nothing is selected, and that null becomes an empty
            // string.
            get { return methodList.SelectedItem as string ?? string.Empty; }
            set { methodList.SelectedItem = value; }
        }

        public InstrumentMethodManagementController Controller
        {
            get { return _controller; }
        }

        private static NumericUpDown Field(decimal min, decimal max, int decimals)
        {
            return new NumericUpDown { Minimum = min, Maximum = max, DecimalPlaces = decimals, Increment = decimals > 0 ? 0.1M : 1 };
        }

        private void AddButton(string text, int left, EventHandler click, int top = 200)
        {
            // Texts longer than eight characters, such as "Default values" with 14, get a
            // 150-pixel button; shorter texts get 75 pixels.
            Button button = new Button { Text = text, Left = left, Top = top, Width = text.Length > 8 ? 150 : 75 };
            button.Click += click;
            Controls.Add(button);
        }

        private void FillList()
        {
            methodList.Items.Clear();
            string[] methods = InstrumentMethodManagementController.GetInstrumentParameters();
            if (methods != null)
                methodList.Items.AddRange(methods);
            // Setting SelectedIndex raises SelectedIndexChanged, which opens the first method.
            // When the list is empty, nothing is selected and the fields keep their values.
            if (methodList.Items.Count > 0)
                methodList.SelectedIndex = 0;
        }

        private void methodList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The fields are refreshed only when the controller reports that it opened the method.
            if (_controller.OpenInstrumentParameters(SelectedMethod))
                ShowMethod();
        }

        private void ShowMethod()
        {
            loading = true;
            reagentPressure.Value = _controller.ReagentPressure;
            nucleotidePressure.Value = _controller.NucleotidePressure;
            nucleotidePulseTime.Value = _controller.NucleotidePulseTime;
            enzymePulseTime.Value = _controller.EnzymePulseTime;
            substratePulseTime.Value = _controller.SubstratePulseTime;
            note.Text = _controller.Note;
            loading = false;
        }

        private void value_Changed(object sender, EventArgs e)
        {
            // With no method selected, edits are not passed to the controller at all.
            if (loading || methodList.SelectedItem == null)
                return;
            _controller.ReagentPressure = reagentPressure.Value;
            _controller.NucleotidePressure = nucleotidePressure.Value;
            _controller.NucleotidePulseTime = nucleotidePulseTime.Value;
            _controller.EnzymePulseTime = enzymePulseTime.Value;
            _controller.SubstratePulseTime = substratePulseTime.Value;
            _controller.Note = note.Text;
        }
    }
}
