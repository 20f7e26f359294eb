/*
 * A UserControl base that meets IAnalyisGUI and IAnalysisView with do-nothing defaults: virtual
 * methods and properties return null, false or 0 until a subclass overrides them. Every
 * IAnalysisView helper goes through GetPlateNavigator. A subclass that overrides that one method
 * therefore gets cell queries, refresh and cross-thread invoke on its navigator. While it returns
 * null, those helpers return null or 0, report no invoke needed and do nothing.
 */
using PririRa.Gui.UserControls.PlateSetupControl;
using PririRa.Interfaces;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PririRa.Gui.Base
{
    public class BaseAnalysisOverViewInterface : UserControl, IAnalyisGUI, IAnalysisView
    {
        #region IAnalyisGUI Members

        public virtual void SetController(IAnalysisController controller)
        {
        }

        /// <summary>
        /// The base returns null, not an empty list, so callers must check for null.
        /// </summary>
        public virtual List<int> GetSelectedCells()
        {
            return null;
        }

        public virtual void ClearCellStatus(int cell)
        {
        }

        public virtual void UpdateCellStatus(int cell)
        {
        }

        public virtual void UpdateView()
        {
        }

        public virtual PlateSetupControl GetPlateNavigator()
        {
            return null;
        }

        public virtual bool HasPlateNavigator()
        {
            return false;
        }

        public virtual void SetPlateNavigator(PlateSetupControl ctrl)
        {
        }

        public virtual void SetActiveWell(int cell_number)
        {
        }

        public virtual void ApplyWellChangesWhenSaving()
        {
        }

        public virtual void HandleApplyChanges(ApplyChangesEventArg e, MessageBoxButtons messageBoxButton)
        {
        }

        public virtual void SetRightAxis()
        {
        }

        public virtual string GetInfomessage(int wellNr)
        {
            return null;
        }

        public virtual void UpdateWarningPanel(int wellNr, bool setupChanged)
        {
        }

        public virtual bool HasTheWellAnalysisSetupChanged(int wellNr)
        {
            return false;
        }

        public virtual void UpdateToolStripMenuOfPyrogram(BasePyrogramView pyrogram)
        {
        }

        #endregion

        #region IAnalysisView Members (through the plate navigator)

        /// <summary>
        /// The "as" cast passes null to the overload when the control is not a PlateSetupControl.
        /// </summary>
        public void SetPlateNavigator(UserControl ctrl)
        {
            SetPlateNavigator(ctrl as PlateSetupControl);
        }

        public virtual UserControl GetPlateNavigatorControl()
        {
            return GetPlateNavigator();
        }

        public List<ICell> GetCellsFromPlateNavigator()
        {
            // GetPlateNavigator is called twice here and in the helpers below, so an override
            // should return the same instance each time.
            return GetPlateNavigator() != null ? GetPlateNavigator().Cells : null;
        }

        public List<ICell> GetSelectedCellsFromPlateNavigator()
        {
            return GetPlateNavigator() != null ? GetPlateNavigator().GetSelectedCells() : null;
        }

        public int GetCurrentCellFromPlateNavigator()
        {
            return GetPlateNavigator() != null ? GetPlateNavigator().CurrentCell : 0;
        }

        public int GetActiveCellFromPlateNavigator()
        {
            return GetPlateNavigator() != null ? GetPlateNavigator().ActiveCell : 0;
        }

        public bool PlateNavigatorInvokeRequired
        {
            // The null test short-circuits, so InvokeRequired is read only when a navigator
            // exists.
            get { return GetPlateNavigator() != null && GetPlateNavigator().InvokeRequired; }
        }

        public void RefreshPlateNavigator()
        {
            if (GetPlateNavigator() != null)
                GetPlateNavigator().Refresh();
        }

        /// <summary>
        /// Without a navigator the call is dropped and the delegate never runs. With one, Invoke
        /// runs it on the navigator's UI thread and waits for it.
        /// </summary>
        public void InvokePlateNavigator(Delegate method, params Object[] args)
        {
            if (GetPlateNavigator() != null)
                GetPlateNavigator().Invoke(method, args);
        }

        /// <summary>
        /// These base properties ignore the value set and always return the same default, so a
        /// subclass must override both accessors to keep a value.
        /// </summary>
        public virtual PlateSetupControl PlateNavigator
        {
            get { return null; }
            set { }
        }

        public virtual List<int> selected_cells
        {
            get { return null; }
            set { }
        }

        public virtual int active_cell
        {
            get { return 0; }
            set { }
        }

        public virtual PririRa.Gui.Base.AnalysisPolymorphismController analysisController
        {
            get { return null; }
            set { }
        }

        #endregion
    }
}
