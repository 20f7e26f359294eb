/*
 * Hosts an analysis control in a child window and adds an Analysis mode menu whose four items
 * carry mode codes as tags. Picking another mode asks the factory for a new window over the same
 * base controller, hands it out through AnalysisModeChanged, then closes this one. The dirty state
 * and run document come from the controller, so saving and the title both go through it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PririRa.BusinessLayer.BusinessObjects;
using PririRa.Gui.Utils.FileDialogs;
using PririRa.Interfaces;
using PririRa.PlugInInterfaces;

namespace PririRa.Gui.AnalysisGui
{
    /// <summary>
    /// Child window with the analysis of a run in one analysis mode (AQ, SNP, CpG, SQA or a
    /// plug-in's). Its Analysis mode menu opens the same run in another mode: the new window is
    /// handed on through AnalysisModeChanged and this one closes.
    /// </summary>
    public class AnalysisChildForm : Form, IChildForm
    {
        /// <summary>
        /// Paired by index with ModeTexts: the item captioned ModeTexts[i] carries Modes[i] as its
        /// tag, so both arrays must keep the same order and length.
        /// </summary>
        private static readonly string[] Modes = { "aq", "gt", "mA", "sqa" };
        private static readonly string[] ModeTexts = { "AQ", "SNP", "CpG", "SQA" };

        private readonly IAnalysisController _controller;
        private readonly string _assayType;
        private readonly MenuStrip _menuStrip;

        public event EventHandler OnDirtyChanged;

        /// <summary>Raised with the window of the newly chosen analysis mode as sender.</summary>
        public event EventHandler AnalysisModeChanged;

        public AnalysisChildForm(IAnalysisController analysisController, UserControl analysisControl, string assayType, bool openAfterRun, IPlugInAnalysisFactory plugIn)
        {
            _controller = analysisController;
            _assayType = assayType;
            analysisControl.Dock = DockStyle.Fill;
            Controls.Add(analysisControl);

            IAnalysisControl control = analysisControl as IAnalysisControl;
            // If the control supplies its own menu, the mode menu is appended to it; otherwise a
            // new empty strip is used.
            _menuStrip = (control != null ? control.Menu : null) ?? new MenuStrip();
            ToolStripMenuItem modeMenu = new ToolStripMenuItem("Analysis mode");
            Dictionary<string, ToolStripMenuItem> modeItems = new Dictionary<string, ToolStripMenuItem>();
            for (int i = 0; i < Modes.Length; i++)
            {
                ToolStripMenuItem item = new ToolStripMenuItem(ModeTexts[i]) { Tag = Modes[i] };
                item.Click += modeItem_Click;
                modeItems[Modes[i]] = item;
                modeMenu.DropDownItems.Add(item);
            }
            // The factory decides which of the four items stands for assayType, with an empty
            // plug-in list. When it returns one, that item is shown checked.
            ToolStripMenuItem current = AnalysisChildFormBaseFactory.GetDefaultSwitchToolStripMenuItem(assayType, modeItems, new List<ToolStripMenuItem>(), plugIn);
            if (current != null)
                current.Checked = true;
            _menuStrip.Items.Add(modeMenu);
            // The strip stays hidden in this window and is still reachable through the MenuStrip
            // property.
            _menuStrip.Visible = false;
            Controls.Add(_menuStrip);

            _controller.OnDirtyChanged += controller_OnDirtyChanged;
            // For example, mode "aq" with source runs\a.pyro gives "aq - a.pyro", and an empty
            // source gives just "aq".
            Text = ChildFormTitle.Title(assayType, FileName);
        }

        private void modeItem_Click(object sender, EventArgs e)
        {
            string mode = (string)((ToolStripMenuItem)sender).Tag;
            // Choosing the mode already shown opens nothing and keeps this window. The check
            // compares strings with the assay type given at construction.
            if (mode == _assayType)
                return;
            AnalysisChildForm form = AnalysisChildFormBaseFactory.CreateAnalysisChildForm(mode, _controller.BaseAnalysisController, false, null);
            // The new window is passed as sender before this one closes. Subscribers must show it,
            // since nothing here does.
            if (AnalysisModeChanged != null)
                AnalysisModeChanged(form, EventArgs.Empty);
            Close();
        }

        private void controller_OnDirtyChanged(object sender, EventArgs e)
        {
            // Re-raised with this form as sender, so listeners see the window rather than the
            // controller.
            if (OnDirtyChanged != null)
                OnDirtyChanged(this, EventArgs.Empty);
        }

        private IPyroSmartBO Document
        {
            get { return _controller.RunDocument as IPyroSmartBO; }
        }

        public bool Save()
        {
            PyroSmartBOFactory.Instance().Save(Document);
            _controller.Dirty = false;
            return true;
        }

        public bool SaveAs()
        {
            PyroSmartSaveFileDialog saveDialog = new PyroSmartSaveFileDialog { Title = "Save As", FileName = FileName };
            // Cancelling returns false and leaves the document, dirty flag and title untouched.
            if (saveDialog.ShowDialog() != DialogResult.OK)
                return false;
            PyroSmartBOFactory.Instance().Save(Document, saveDialog.FileName);
            _controller.Dirty = false;
            // The title is rebuilt from FileName, which reads the document's Source after the
            // save.
            Text = ChildFormTitle.Title(_assayType, FileName);
            return true;
        }

        public bool Dirty
        {
            get { return _controller.Dirty; }
        }

        public string FileName
        {
            get { return Document.Source; }
        }

        public string ChildType
        {
            get { return "AnalysisChildForm"; }
        }

        public ToolStrip ToolStrip
        {
            get { return null; }
        }

        public MenuStrip MenuStrip
        {
            get { return _menuStrip; }
        }
    }
}
