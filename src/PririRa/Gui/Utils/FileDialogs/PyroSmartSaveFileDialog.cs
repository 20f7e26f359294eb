/*
 * Wraps a SaveFileDialog, passing the common settings straight through to it, and pairs it with a
 * store of the last used folder. Each ShowDialog first points the dialog at the stored folder.
 * Only when the user accepts is the chosen file name handed back to the store, so the next dialog
 * opens where this one ended.
 */
using System;
using System.Windows.Forms;

namespace PririRa.Gui.Utils.FileDialogs
{
    /// <summary>
    /// The program's save dialog: a SaveFileDialog that opens in the folder last visited and
    /// remembers the folder of the file chosen.
    /// </summary>
    public class PyroSmartSaveFileDialog
    {
        private readonly SaveFileDialog saveFileDialog;
        private readonly LatestVisitedPathAndFolder latestVisitedPathAndFolder;

        public PyroSmartSaveFileDialog()
        {
            this.saveFileDialog = new SaveFileDialog();
            this.latestVisitedPathAndFolder = new LatestVisitedPathAndFolder();
            // Puts the process's current directory back after the dialog closes, so choosing a
            // folder here does not move relative paths elsewhere. The folder is remembered by
            // latestVisitedPathAndFolder instead.
            this.saveFileDialog.RestoreDirectory = true;
        }

        public string Filter
        {
            get { return this.saveFileDialog.Filter; }
            set { this.saveFileDialog.Filter = value; }
        }

        public int FilterIndex
        {
            get { return this.saveFileDialog.FilterIndex; }
            set { this.saveFileDialog.FilterIndex = value; }
        }

        public string FileName
        {
            get { return this.saveFileDialog.FileName; }
            set { this.saveFileDialog.FileName = value; }
        }

        public string Title
        {
            get { return this.saveFileDialog.Title; }
            set { this.saveFileDialog.Title = value; }
        }

        public bool SupportMultiDottedExtensions
        {
            get { return this.saveFileDialog.SupportMultiDottedExtensions; }
            set { this.saveFileDialog.SupportMultiDottedExtensions = value; }
        }

        public DialogResult ShowDialog()
        {
            // Set again before every show, so each dialog starts from whatever path the store
            // holds at that moment.
            this.saveFileDialog.InitialDirectory = this.latestVisitedPathAndFolder.getPath();
            DialogResult dialogResult = this.saveFileDialog.ShowDialog();
            // Cancel leaves the stored folder as it was; only an accepted file name is saved.
            if (dialogResult == DialogResult.OK)
            {
                this.latestVisitedPathAndFolder.save(this.saveFileDialog.FileName);
            }
            return dialogResult;
        }
    }
}
