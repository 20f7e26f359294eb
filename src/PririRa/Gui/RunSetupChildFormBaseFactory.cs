/*
 * Builds the setup form for a run. When the run info marks the run as a plugin, it asks the plugin
 * manager for a run factory; otherwise it wraps the run document in a RunSetupController.
 */
using System;
using static PririRa.Utils.PyroSmartFileInfo;
using PririRa.BusinessLayer.BusinessObjects;
using PririRa.Gui.Base;
using PririRa.PlugIns;
using PririRa.PlugInInterfaces;
using PririRa.Interfaces;
using PyroMarkPlugInInterfaces;
using static PririRa.Utils.ComponentInfo;

namespace PririRa.Gui
{
    public class RunSetupChildFormBaseFactory
    {
        public static RunSetupChildForm CreateRunSetupChildForm(PyroSmartRunInfo runInfo, RunBO runDoc, BaseMdiController mdiController)
        {
            RunSetupChildForm runSetupChildForm = null;

            if (runInfo.Type == (ComponentType.Plugin).ToString())
            {
                IPlugInRunFactory runFactory = PlugInManager.Instance.GetSpecifiedRunSetupFactory(runInfo.RunType);
                IPyroMarkPlugInRunFactory pmRunFactory = runFactory as IPyroMarkPlugInRunFactory;
                if (pmRunFactory != null)
                {
                    // Each as cast gives null on a type mismatch instead of throwing, as does a
                    // factory lacking the PyroMark interface. Unlike the entry form factory, this
                    // method returns that null rather than throwing.
                    runSetupChildForm = pmRunFactory.CreateRunSetupChildForm(runDoc as IRun, mdiController as IBaseMdiController) as RunSetupChildForm;
                }
            }
            else
            {
                runSetupChildForm = new RunSetupChildForm(new RunSetupController(runDoc, mdiController));
            }

            return runSetupChildForm;
        }
    }
}
