/*
 * Hosts one plot view with a vertical scroll bar that steps through a list of cells, and redraws
 * the view for the chosen well. The public ShowPyroView overloads set the controller and either a
 * cell list with a start index or a single well. They all end in the private ShowPyroView, which
 * clears the plot, gives the view a controller for that well, raises OnSelectedCellChanging and
 * redraws. Scroll bar moves and gaining focus raise OnSelectedCellChanged. _selectedCellNumber is
 * shared by these paths and is -1 until a well is shown.
 */
namespace PririRa.Gui.Base
{
    using System;
    using System.Windows.Forms;
    using System.Collections.Generic;

    using PririRa.Analysis;
    using PririRa.Exceptions;
    using PririRa.Gui.UserControls.PyroPlot;
    using PririRa.Interfaces;
    using PririRa.Utils;

    public partial class PyroViewListContainer : PyroPlotViewDecorator
    {
        /// <summary>
        /// Handlers receive the well's cell number, not its index in the selection list.
        /// </summary>
        public delegate void selectedCellChangedDelegate(int selectedCellNr);
        public event selectedCellChangedDelegate OnSelectedCellChanged;
        /// <summary>
        /// Raised from the private ShowPyroView after the view has its new controller but before it
        /// is redrawn.
        /// </summary>
        public event selectedCellChangedDelegate OnSelectedCellChanging;

        /// <summary>
        /// -1 means no well has been shown yet; UpdateView checks for it.
        /// </summary>
        private int _selectedCellNumber = -1;

        private List<ICell> _selectionList = null;
        private AnalysisPolymorphismController _AQController = null;

        /// <summary>
        /// The selection list is the caller's own instance, stored by reference, so Clear also
        /// empties it for whoever passed it in.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();

                if (this._selectionList != null)
                {
                    this._selectionList.Clear();
                    this._selectionList = null;
                }

                this._AQController = null;
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PyroViewListContainer));
            this.vScrollBarPyroView = new System.Windows.Forms.VScrollBar();
            this.pyroPlotView = new BasePyroPlotView();
            this.SuspendLayout();
            // 
            // vScrollBarPyroView
            // 
            resources.ApplyResources(this.vScrollBarPyroView, "vScrollBarPyroView");
            this.vScrollBarPyroView.LargeChange = 1;
            this.vScrollBarPyroView.Name = "vScrollBarPyroView";
            this.vScrollBarPyroView.ValueChanged += new System.EventHandler(this.vScrollBarChangePyroView_ValueChanged);
            // 
            // pyroPlotView
            // 
            this.pyroPlotView.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.pyroPlotView, "pyroPlotView");
            this.pyroPlotView.Name = "pyroPlotView";
            this.pyroPlotView.ZoomOutMenuItemEnable = false;
            // 
            // PyroViewListContainer
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.Controls.Add(this.pyroPlotView);
            this.Controls.Add(this.vScrollBarPyroView);
            this.Name = "pyroViewListContainer";
            this.Enter += new System.EventHandler(this.pyroPlotView_Enter);
            this.Leave += new System.EventHandler(this.pyroPlotView_Leave);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// viewComponent is assigned after InitializeComponent because pyroPlotView is only created
        /// there.
        /// </summary>
        public PyroViewListContainer()
        {
            this._selectedCellNumber = -1;
            InitializeComponent();
            this.viewComponent = this.pyroPlotView;
        }

        /// <summary>
        /// The list and controller are stored before the scroll bar is set up because assigning a
        /// new Value can raise ValueChanged, and that handler reads _selectionList. Maximum is set
        /// before Value so the value stays in range. With LargeChange 1, every index up to Maximum
        /// can be reached. For example, with 3 cells and p = 1, the range is 0..2 and the value is
        /// 1, so selection[1] is shown. A single cell gives a disabled 0..0 bar. A null or empty
        /// list only hides the bar.
        /// </summary>
        public void ShowPyroView(AnalysisPolymorphismController controller, List<ICell> selection, int p)
        {
            this._AQController = controller;
            this._selectionList = selection;

            if ((this._selectionList != null) && (this._selectionList.Count > 0))
            {
                if (this._selectionList.Count > 1)
                {
                    vScrollBarPyroView.Minimum = 0;
                    vScrollBarPyroView.Maximum = this._selectionList.Count - 1;
                    vScrollBarPyroView.Value = p;
                    vScrollBarPyroView.Enabled = true;
                }
                else
                {
                    vScrollBarPyroView.Minimum = 0;
                    vScrollBarPyroView.Maximum = 0;
                    vScrollBarPyroView.Value = 0;
                    vScrollBarPyroView.Enabled = false;
                }
                vScrollBarPyroView.Visible = true;
                ShowPyroView(this._selectionList[p].CellNumber);
            }
            else
            {
                vScrollBarPyroView.Visible = false;
            }
        }

        /// <summary>
        /// Shows the current well again, for example after its data changed; does nothing while no
        /// well is selected.
        /// </summary>
        public void UpdateView()
        {
            if (this._selectedCellNumber != -1)
            {
                ShowPyroView(this._selectedCellNumber);
            }
        }
        
        public void ShowPyroView(AnalysisPolymorphismController controller, int wellNr)
        {
            ShowPyroView(controller, wellNr, false);
        }

        /// <summary>
        /// Skips the work when the same well is already shown, unless forceUpdate is set; the
        /// scroll bar is hidden because there is no list to step through.
        /// </summary>
        public void ShowPyroView(AnalysisPolymorphismController controller, int wellNr, bool forceUpdate)
        {
            if ((this._selectedCellNumber != wellNr) || forceUpdate)
            {
                this._selectedCellNumber = wellNr;
                this.vScrollBarPyroView.Visible = false;
                this._AQController = controller;
                this.ShowPyroView(wellNr);
            }
        }

        /// <summary>
        /// Does nothing if the view or its plot is missing, and then _selectedCellNumber is left
        /// unchanged. The plot is cleared before the new controller loads data, and the view is
        /// redrawn only after listeners have been notified.
        /// </summary>
        private void ShowPyroView(int wellNr)
        {
            if ((this.ViewComponent != null) && (this.ViewComponent.PyroPlot != null))
            {
                this._selectedCellNumber = wellNr;
                this.ViewComponent.PyroPlot.Clear();
                this.ViewComponent.SetController(wellNr, this._AQController);

                if (this.OnSelectedCellChanging != null)
                {
                    this.OnSelectedCellChanging(wellNr);
                }
                
                this.ViewComponent.Redraw();
                this.ViewComponent.Refresh();
            }   
        }

        #region EventMethods
        
        /// <summary>
        /// The scroll value is an index into the selection list and is mapped to that entry's
        /// CellNumber. Any exception, including one from indexing the list, is shown as a warning
        /// with an Ok button if it is a PyroPlotControlException, and as an error otherwise.
        /// </summary>
        private void vScrollBarChangePyroView_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                this._selectedCellNumber = _selectionList[vScrollBarPyroView.Value].CellNumber;

                ShowPyroView(this._selectedCellNumber);

                if (this.OnSelectedCellChanged != null)
                {
                    this.OnSelectedCellChanged(this._selectedCellNumber);
                }
            }
            catch (PyroPlotControlException pyroEx)
            {
                HandledExceptionManager.HandleException("No well was found. ", ApplicationInfo.ProductName, pyroEx, MessageBoxIcon.Warning, ErrorDialogButtons.Ok);
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException("No well was found.", ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Hides the focus border when focus leaves the container.
        /// </summary>
        private void pyroPlotView_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((this.ViewComponent != null) && (this.ViewComponent.PyroPlot != null))
                {
                    this.ViewComponent.PyroPlot.FocusBorder.Visible = false;
                    this.ViewComponent.Refresh();
                }
            }
            catch (PyroPlotControlException pyroEx)
            {
                HandledExceptionManager.HandleException("No item was found. ", ApplicationInfo.ProductName, pyroEx, MessageBoxIcon.Warning, ErrorDialogButtons.Ok);
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException("No item was found.", ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Focus is moved to the scroll bar so keyboard input goes there. The focus border is
        /// shown, and OnSelectedCellChanged is raised again with the current number, which may
        /// still be -1.
        /// </summary>
        private void pyroPlotView_Enter(object sender, EventArgs e)
        {
            try
            {
                this.vScrollBarPyroView.Focus();

                if ((this.ViewComponent != null) && (this.ViewComponent.PyroPlot != null))
                {
                    this.ViewComponent.PyroPlot.FocusBorder.Visible = true;
                    this.ViewComponent.Refresh();

                    if (this.OnSelectedCellChanged != null)
                    {
                        this.OnSelectedCellChanged(this._selectedCellNumber);
                    }
                }
            }
            catch (PyroPlotControlException pyroEx)
            {
                HandledExceptionManager.HandleException("No item was found. ", ApplicationInfo.ProductName, pyroEx, MessageBoxIcon.Warning, ErrorDialogButtons.Ok);
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException("No item was found.", ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }
        #endregion

        public int SelectedCellNumber
        {
            get
            {
                return this._selectedCellNumber;
            }
        }

        /// <summary>
        /// Returns the same list instance that was passed to ShowPyroView, or null after disposal
        /// or before any list was given.
        /// </summary>
        public List<ICell> SelectionList
        {
            get
            {
                return _selectionList;
            }
        }
    }
}
