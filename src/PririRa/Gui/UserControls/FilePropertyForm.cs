/*
 * A read-only properties dialog for a file in the tree. Write-only properties push values into the
 * text boxes and labels on three tabs: general, run information and plate information. The
 * constructor drops tabs by node type, and setting RunFinished to false removes the plate tab as
 * well. Well counts are kept as strings so SetPlateInformationAssayTypeWellCounts can build its
 * table from them, which means UsedWellCount and UnanalyzedWellCount should be set before that
 * call. Clicking either run-info label raises runInfo with the RunBO that was given through
 * runDoc.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using PririRa.BusinessLayer.BusinessObjects;
using PririRa.Utils;
using PririRa.Utils.Instrument;
using PririRa.Gui.Utils;

namespace PririRa.Gui.UserControls
{
    public partial class FilePropertyForm : PyroSmartForm
    {
        /// <summary>
        /// Both counts default to "0" and are later parsed with Convert.ToInt32 when the Analyzed
        /// row is computed, so they only ever hold digits from int.ToString.
        /// </summary>
        private string _usedWellCount = "0";
        private string _unanalyzedWellCount = "0";

        /// <summary>
        /// Template and File_Assay keep only the general tab. Template also shows the assay note
        /// group and hides the run note group, while File_Assay leaves that visibility as the
        /// designer set it. Every other type keeps all three tabs.
        /// </summary>
        public FilePropertyForm(TreeNodeInfo.TreeNodeInfoType FileType)
        {
            InitializeComponent();
            switch (FileType)
            {
                case TreeNodeInfo.TreeNodeInfoType.Template:
                    this.runInformationTab.Controls.Remove(this.tabPage2);
                    this.runInformationTab.Controls.Remove(this.plateInformationTab);
                    this.groupBox1.Visible = true;
                    this.groupBox2.Visible = false;
                    break;
                case TreeNodeInfo.TreeNodeInfoType.File_Assay:
                    this.runInformationTab.Controls.Remove(this.tabPage2);
                    this.runInformationTab.Controls.Remove(this.plateInformationTab);
                    break;
            }
        }

        /// <summary>
        /// The same name fills the file-name box on each tab and becomes the window title, e.g.
        /// "run1" gives "run1 Properties".
        /// </summary>
        public string FileName
        {
            set
            {
                this.tbGeneralFileName.Text = value;
                this.tbAnalysisInfoFileName.Text = value;
                this.tbRunInfoFileName.Text = value;
                this.Text = value + " Properties";
            }
        }

        /// <summary>
        /// One note feeds both the run-info note box and the general tab's note box, whichever of
        /// them is still shown.
        /// </summary>
        public string Note
        {
            set
            {
                this.tbRunInfoNote.Text = value;
                this.NoteAssay.Text = value;
            }
        }

        /// <summary>
        /// The tooltip repeats the path so it can be read in full when the borderless box cuts it
        /// off.
        /// </summary>
        public string Location
        {
            set
            {
                this.tbLocation.Text = value;
                this.toolTip1.SetToolTip(this.tbLocation, value);
            }
        }

        public string FileType
        {
            set 
            {
                this.tbFileType.Text = value;
            }
        }

        public string CreatedBy
        {
            set 
            {
                this.lblCreatedByValue.Text = value;
            }
        }

        public string CreatedDate
        {
            set
            {
                this.lblCreatedDateValue.Text = value;
            }
        }

        /// <summary>
        /// Thresholds are 1024 and 1048576 (1024 * 1024), and at most one branch matches. Values
        /// are rounded to two decimals: 1536 gives "1.5 KB", 2621440 gives "2.5 MB". Negative
        /// values fall into the bytes branch.
        /// </summary>
        public Int64 FileSize
        {
            set
            {
                if (value < 1024) {
                    this.lblFileSizeValue.Text = value + " bytes";
                }
                if (value >= 1024 && value < 1048576) {
                    decimal FileSizeValue_Bytes = Math.Round((decimal)value / 1024, 2);
                    this.lblFileSizeValue.Text = FileSizeValue_Bytes + " KB";
                }
                if (value >= 1048576) {
                    decimal FileSizeValue_Bytes = Math.Round((decimal)value / 1048576, 2);
                    this.lblFileSizeValue.Text = FileSizeValue_Bytes + " MB";
                }
            }
        }

        public string InstrumentParameters
        {
            set
            {
                this.tbIP.Text = value;
            }
        }

        public string PlateID
        {
            set
            {
                this.tbPlateID.Text = value;
            }
        }

        public string Barcode
        {
            set
            {
                this.tbBarcode.Text = value;
            }
        }

        public string ReagentLotNumber
        {
            set
            {
                this.tbReagentLotNumber.Text = value;
            }
        }

        /// <summary>
        /// Only HIS_96_System and HIS_24_System switch the captions to disc wording. Any other
        /// system type gets plate wording.
        /// </summary>
        public SystemType InstrumentType
        {
            set
            {
                if (value == SystemType.HIS_96_System || value == SystemType.HIS_24_System)
                {
                    plateIDLabel.Text = "Disc ID:";
                    instrumentParametersLabel.Text = "Protocol:";
                    plateInformationTab.Text = "Disc Information";
                }
                else
                {
                    plateIDLabel.Text = "Plate ID:";
                    instrumentParametersLabel.Text = "Instrument Parameters";
                    plateInformationTab.Text = "Plate Information";
                }
            }
        }

        /// <summary>
        /// The stored string is read by the next table rebuild. If the table already has a control
        /// at column 1, row 0, that control is updated in place, since row 0 is the Used row.
        /// </summary>
        public int UsedWellCount
        {
            set
            {
                _usedWellCount = value.ToString();
                Label usedWellCountLabel = (Label)this.analyzedWellCountTableLayoutPanel.GetControlFromPosition(1, 0);
                if (usedWellCountLabel != null)
                {
                    usedWellCountLabel.Text = _usedWellCount;
                }
            }
        }

        /// <summary>
        /// The stored string is used by the next table rebuild. The in-place update only happens
        /// when a control exists at the probed cell.
        /// </summary>
        public int UnanalyzedWellCount
        {
            set
            {
                _unanalyzedWellCount = value.ToString();
                Label unanalyzedWellCountLabel = (Label)this.analyzedWellCountTableLayoutPanel.GetControlFromPosition(1, this.analyzedWellCountTableLayoutPanel.RowCount);
                if (unanalyzedWellCountLabel != null)
                {
                    unanalyzedWellCountLabel.Text = _unanalyzedWellCount;
                }
                
            }
        }

        /// <summary>
        /// Rebuilds the two-column count table from scratch, so repeated calls replace the rows
        /// instead of stacking them.
        /// </summary>
        public void SetPlateInformationAssayTypeWellCounts(IDictionary<String, int> wellCounts)
        {
            int currentRow = 0;
            string used = "Used";
            string analyzed = "Analyzed";
            string unanalyzed = "Unanalyzed";

            // clear any existing items
            this.analyzedWellCountTableLayoutPanel.RowStyles.Clear();
            this.analyzedWellCountTableLayoutPanel.Controls.Clear();

            // Row order is Used, then each assay filter key present in wellCounts in the filter
            // collection's order, then Analyzed and Unanalyzed.
            List<String> rowKeys = new List<string>{used};
            rowKeys.AddRange(FileExtensionStorageContainer.Instance.AssaySetupFileFilters.Keys.Where(wellCounts.ContainsKey));
            rowKeys.Add(analyzed);
            rowKeys.Add(unanalyzed);
            
            foreach (string key in rowKeys)
            {
                Label wellLabel = new Label();
                Label wellCountLabel = new Label();

                wellLabel.Anchor = AnchorStyles.Left;
                wellLabel.AutoSize = true;
                wellLabel.Dock = DockStyle.Top;
                wellCountLabel.Dock = DockStyle.Right;
                wellCountLabel.TextAlign = ContentAlignment.TopRight;

                wellLabel.Text = AssayTypeConversion.ConvertAssayTypeForViews(key) + " Wells:";
                if(key == used) 
                {
                    wellCountLabel.Text = this._usedWellCount;
                }
                if(key == analyzed)
                {
                    // For example, a used count of "96" and an unanalyzed count of "10" give 86.
                    int temp = Convert.ToInt32(this._usedWellCount) - Convert.ToInt32(this._unanalyzedWellCount);
                    wellCountLabel.Text = temp.ToString();
                }
                if (key == unanalyzed)
                {
                    wellCountLabel.Text = this._unanalyzedWellCount;
                }
                // This check runs last, so an entry in wellCounts overrides the stored or computed
                // value for any key, including Used, Analyzed and Unanalyzed.
                if(wellCounts.ContainsKey(key)) 
                {
                    wellCountLabel.Text = wellCounts[key].ToString();
                }

                this.analyzedWellCountTableLayoutPanel.Controls.Add(wellLabel, 0, currentRow);
                this.analyzedWellCountTableLayoutPanel.Controls.Add(wellCountLabel, 1, currentRow);
                // Each row gets a fixed 20-pixel height, one style per added row.
                this.analyzedWellCountTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
                currentRow++;
            }
        }

        /// <summary>
        /// Only false has an effect: it removes the plate tab and hides both labels that open run
        /// information. True leaves the form as it is.
        /// </summary>
        public bool RunFinished
        {
            set
            {
                if (!value)
                {
                    runInformationTab.Controls.Remove(plateInformationTab);
                    label12.Visible = false;
                    label13.Visible = false;
                }
            }
        }

        public RunBO runDoc
        {
            set
            {
                this.run_doc = value;
            }
        }

        private RunBO run_doc = null;
        public event ShowRunInformationEventHandler runInfo;

        /// <summary>
        /// Both label12 and label13 click here. Nothing happens without a subscriber, and run_doc
        /// is passed as null if runDoc was never set.
        /// </summary>
        private void ShowRunInfo(object sender, EventArgs e)
        {
            if (runInfo != null)
            {
                this.runInfo(this.run_doc);
            }
        }
    }
}
