using Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl;
namespace Sellezo.PyroSmart.Gui.Base
{
    public class AbstractAnalysisOverViewGUIDecorator : BaseAnalysisOverViewInterface
    {
        protected BaseAnalysisOverViewInterface concreteImplementation;

        public AbstractAnalysisOverViewGUIDecorator(BaseAnalysisOverViewInterface concrete)
        {
            this.concreteImplementation = concrete;
        }

        protected AbstractAnalysisOverViewGUIDecorator(){}

        [System.ComponentModel.Browsable(false)]
        public override PlateSetupControl PlateNavigator
        {
            get
            {
                if (this.DesignMode)
                {
                    return new PlateSetupControl();
                }

                return this.concreteImplementation.PlateNavigator;
            }
            set
            {
                if (this.DesignMode)
                {
                    return;
                }

                this.concreteImplementation.PlateNavigator = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public override System.Collections.Generic.List<int> selected_cells
        {
            get
            {
                if (this.DesignMode)
                {
                    return new System.Collections.Generic.List<int>();
                }

                return this.concreteImplementation.selected_cells;
            }
            set
            {
                if (this.DesignMode)
                {
                    return;
                }

                this.concreteImplementation.selected_cells = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public override int active_cell
        {
            get
            {
                if (this.DesignMode)
                {
                    return 0;
                }

                return this.concreteImplementation.active_cell;
            }
            set
            {
                if (this.DesignMode)
                {
                    return;
                }

                this.concreteImplementation.active_cell = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public override AnalysisPolymorphismController analysisController
        {
            get
            {
                if (this.DesignMode)
                {
                    return null;
                }

                return this.concreteImplementation.analysisController;
            }
            set
            {
                if (this.DesignMode)
                {
                    return;
                }

                this.concreteImplementation.analysisController = value;
            }
        }

        public override PlateSetupControl GetPlateNavigator()
        {
            return this.concreteImplementation.PlateNavigator;
        }

        public override bool HasPlateNavigator()
        {
            return this.concreteImplementation.HasPlateNavigator();
        }

        public override void SetPlateNavigator(PlateSetupControl ctrl)
        {
            this.concreteImplementation.SetPlateNavigator(ctrl);
        }


        public override void UpdateView()
        {
            this.concreteImplementation.UpdateView();
        }


        /// <summary>
        /// sets the conroler of the object
        /// </summary>
        /// <param name="controler"></param>
        public override void SetController(AnalysisPolymorphismController controler)
        {
            this.concreteImplementation.SetController(controler);
        }

        /// <summary>
        /// get's the currently selected cells
        /// </summary>
        /// <returns>the index of the selected cells</returns>
        public override System.Collections.Generic.List<int> GetSelectedCells()
        {
            return this.concreteImplementation.GetSelectedCells();
        }

        /// <summary>
        /// Clears The cell status
        /// </summary>
        /// <param name="cell">the id if the cell to clear</param>
        public override void ClearCellStatus(int cell)
        {
            this.concreteImplementation.ClearCellStatus(cell);
        }

        /// <summary>
        /// updates the Celss status
        /// </summary>
        /// <param name="cell">the id of the cell to update</param>
        public override void UpdateCellStatus(int cell)
        {
            this.concreteImplementation.UpdateCellStatus(cell);
        }

        /// <summary>
        /// Sets The active well
        /// </summary>
        /// <param name="cell_number">the id of the cell to make active</param>
        public override void SetActiveWell(int cell_number)
        {
            this.concreteImplementation.SetActiveWell(cell_number);
        }
    }
}
