/*
 * Displays well information: a warning icon and warning text in a top panel that collapses when
 * empty, above a web browser showing HTML, with a button that raises warningInfo_Click. The text
 * setters only store strings, collapse or expand the top panel and refresh. The warning text
 * reaches its text box later, when splitContainer2.Panel1 paints and calls DrawWarning, and the
 * splitter is then resized once per newline in that text. UpdateInfoWell triggers the same path
 * without waiting for a paint.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using PririRa.Gui.UserControls.PyroSmartUserControls.Properties;

namespace PririRa.Gui.UserControls
{
    public partial class WellInfo : UserControl
    {
        /// <summary>
        /// Area in splitContainer2.Panel1 where the 20x20 warning icon is drawn; that panel is 25
        /// pixels wide per its splitter distance.
        /// </summary>
        System.Drawing.Rectangle _bmpRectangle = new System.Drawing.Rectangle(1, 1, 20, 20);
        
 
        #region Initialization
        public event WarningInfoEvent warningInfo_Click;
        private string _title = "";
        System.Drawing.Font _titlefont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        /// <summary>
        /// Makes the first paint copy the warning text into the text box even if WarningInfoText
        /// was never set.
        /// </summary>
        bool _firstTime = true;
        private string _warningInfo = "";
        private string _infoMessage = "";
        public WellInfo()
        {
            InitializeComponent();
            // These three styles together make the control paint double-buffered.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            // Clears the designer placeholder texts; the empty ContextMenu means right-clicking
            // the warning box shows no menu items.
            _warningInfoTBox.Text = "";
            _warningInfoTBox.ContextMenu = new ContextMenu();
            _infoMessageTextB.Text = "";

            // With both strings still empty, SetSplitterStatus collapses Panel1 right away.
            splitContainer1.SplitterDistance = 30;
            SetSplitterStatus();
  
        }

      
        #endregion


       
        #region Public Methods

        public string InfoMessageText
        {
            set
            {
                _infoMessage = value;
                SetSplitterStatus();
                Refresh();
            }
            get
            {
                return _infoMessage;
            }
        }

       
        
        public string WarningInfoText
        {
            set
            {
                _warningInfo = value;
                // Tells the next DrawWarning call to copy this text into the text box and
                // recompute the splitter.
                _warningTextChanged = true;
                SetSplitterStatus();
                Refresh();
            }
            get
            {
                return _warningInfo;
            }
        }

        public void EnableBtnWarningInfo(bool enabled)
        {
            btnWarningInfo.Enabled = enabled;
        }

        #endregion
        #region Change GUI

        /// <summary>
        /// Panel1 stays visible while either the info message or the warning text is non-empty.
        /// </summary>
        private void SetSplitterStatus()
        {
            if (_infoMessage.Length > 0 || _warningInfo.Length>0)
            {
                splitContainer1.Panel1Collapsed = false;
            }
            else
            {
                splitContainer1.Panel1Collapsed = true;
            }
        }
        private bool _warningTextChanged=false;

        /// <summary>
        /// Starts at 26 pixels when the minimum sizes allow, then adds 15 pixels per newline,
        /// stopping before Panel2 would drop below its minimum. For example, "a\nb\nc" has two
        /// newlines, giving 26 + 15 + 15 = 56 if the height allows.
        /// </summary>
        private void SetSplitterDistance()
        {
            bool searching = true;
            int startindex = 0;
            const int splitDistIncr = 15;
         

            if (_warningInfo.Length > 0 || _infoMessage.Length > 0)
            {
                if (splitContainer1.Panel1MinSize < 26 && splitContainer1.Height - splitContainer1.Panel2MinSize > 26)
                {
                    splitContainer1.SplitterDistance = 26;
                }
            }


            if (_warningInfo.Length > 0)
            {

                while (searching)
                {
                    startindex = _warningInfo.IndexOf('\n', startindex);
                    
                    if (startindex == -1)
                        break;
                    else
                    {
                        // Moves past the newline just found; without this, IndexOf would return
                        // the same position and the loop would never end.
                        startindex++;

                        // Stops growing once another step plus the splitter width would pass
                        // Height minus Panel2MinSize.
                        if (splitContainer1.SplitterDistance + splitDistIncr + splitContainer1.SplitterWidth > splitContainer1.Height - splitContainer1.Panel2MinSize)
                            break;

                        splitContainer1.SplitterDistance = splitContainer1.SplitterDistance + splitDistIncr;

                    }
                }
            }
        }

        private void SetWarningTextOnTextBox()
        {
                _warningInfoTBox.Text = _warningInfo;

        

            SetSplitterDistance();
        }

        #endregion



        #region Events

        private void splitContainer2_Panel1_Paint(object sender, PaintEventArgs e)
        {
            DrawWarning(e.Graphics);
        }

        #endregion


        #region Public Properties


        public String DocumentText
        {
            get { return frameBrowser.DocumentText; }
            set { frameBrowser.DocumentText = value; }
        }

        public string TitleText
        {
            get { return (_title); }
            set { _title = value; }
        }

        public System.Drawing.Font TitleFont
        {
            get { return (_titlefont); }
            set { _titlefont = value; }
        }

        #endregion

        #region Private Methods

        private void DrawWarning(Graphics g)
        {
            if (_warningInfo.Length>0)
            {
                g.DrawImage(PyroSmartUserControls.Properties.Resources.ic_warning_B20H20,  _bmpRectangle);
               
            }
            // The flags mean the text box and the splitter are updated only once per text change,
            // not on every repaint.
            if (_firstTime || _warningTextChanged)
            {
                _warningTextChanged = false;
                _firstTime = false;
                SetWarningTextOnTextBox();
            }

        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Draws at once on a temporary Graphics for the panel, which the using block disposes.
        /// </summary>
        public void UpdateInfoWell()
        {
            _warningTextChanged = true;
            using (Graphics g = splitContainer2.Panel1.CreateGraphics())
            {
                DrawWarning(g);
            }
        }

        #endregion

        #region Events

        private void btnWarningInfo_Click(object sender, EventArgs e)
        {
            // Raises the event only when a handler is attached, passing this control and empty
            // arguments.
            if (warningInfo_Click != null)
                warningInfo_Click(this, new EventArgs());
        }

        #endregion

    }
}
