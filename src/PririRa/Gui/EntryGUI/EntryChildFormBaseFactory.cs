/*
 * Builds the entry form for an assay setup by pairing a controller that wraps the IWellSetup with
 * a matching view, then handing both to an EntryChildForm. The three entry points differ only in
 * where the setup comes from: an existing setup that may belong to a plugin, a new one from the
 * business-object factory, or one taken from an assay design document. On the built-in paths, the
 * setup's Type is first overwritten with the built-in marker and its AssayType with the matched
 * name. The pair is chosen by exact, case-sensitive match on the assay type, and any other name
 * raises UnsupportedStateException.
 */
using System;
using System.Linq;
using static PririRa.Utils.ComponentInfo;
using PririRa.Interfaces;
using PririRa.BusinessLayer.BusinessObjects;
using PririRa.Gui.Properties;
using PririRa.Exceptions;
using PririRa.PlugInInterfaces;
using PririRa.Gui.Base;
using PririRa.Gui.AQ.EntryGui;
using PririRa.Gui.AQ;
using PririRa.Gui.GT;
using PririRa.Gui.GT.EntryGui;
using PyroMarkPlugInInterfaces;
using PririRa.PlugIns;

namespace PririRa.Gui.EntryGUI
{
    public class EntryChildFormBaseFactory
    {
        /// <summary>
        /// The type is compared only against the plugin marker, so any other value, including null,
        /// takes the built-in path. Plugin setups keep their Type and AssayType unchanged.
        /// </summary>
        public static EntryChildForm CreateEntryChildForm(string type, string assayType, IWellSetup setup)
        {
            BaseEntryViewInterface baseEntryViewInterface = null;

            if (type == (ComponentType.Plugin).ToString())
            {
                IPlugInAssaySetupFactory assaySetupFactory = PlugInManager.Instance.GetSpecifiedAssaySetupFactory(assayType);
                // If the plugin factory lacks the PyroMark interface, this cast yields null and
                // control falls through to the exception at the end of the method.
                IPyroMarkPlugInAssaySetupFactory pmAssaySetupFactory = assaySetupFactory as IPyroMarkPlugInAssaySetupFactory;
                if (pmAssaySetupFactory != null)
                {
                    // When the plugin builds something that is not an EntryChildForm, the as cast
                    // returns null instead of throwing, so callers can receive null from this
                    // path.
                    return pmAssaySetupFactory.CreateEntryChildForm(setup) as EntryChildForm;
                }
            }
            else
            {
                setup.Type = ComponentType.BuiltIn.ToString();

                switch (assayType)
                {
                    case "AQ Sequencing":
                        setup.AssayType = "AQ Sequencing";
                        baseEntryViewInterface = new PririRa.Gui.AQ.EntryGui.AQEntryClass();
                        return new EntryChildForm(new AQEntryController(setup), baseEntryViewInterface);

                    case "GT Sequencing":
                        setup.AssayType = "GT Sequencing";
                        baseEntryViewInterface = new PririRa.Gui.GT.EntryGui.GTEntryClass();
                        return new EntryChildForm(new GTEntryController(setup), baseEntryViewInterface);

                    case "Methylation":
                        setup.AssayType = "Methylation";
                        BaseEntryController baseE = null; ;
                        // Only the analysis setup at index 0 decides the controller. If its
                        // Namespace contains the CpN analysis string, the CpN controller is used;
                        // otherwise, including when index 0 gives null, CpG is the fallback.
                        IWellAnalysisSetup wellSetup = setup.GetWellAnalysisSetup(0);
                        if ((wellSetup != null) && wellSetup.Namespace.Contains("PyroMark.Analysis.CpN"))
                        {
                            baseE = new PririRa.Gui.Meth.CpNEntryController(setup);
                        }
                        if (baseE == null)
                        {
                            baseE = new PririRa.Gui.Meth.CpGEntryController(setup);
                        }
                        BaseEntryViewInterface baseEV = new PririRa.Gui.Meth.EntryGui.MethEntryView();
                        return new EntryChildForm(baseE, baseEV);

                    case "SNP Analysis XL":
                        setup.AssayType = "SNP Analysis XL";
                        baseEntryViewInterface = new PririRa.Gui.SQA.EntryGui.SQAEntryGUI();
                        return new EntryChildForm(new PririRa.Gui.SQA.SQAEntryController(setup), baseEntryViewInterface);

                    default:
                        throw new UnsupportedStateException(ExceptionMessages.OnlySupportedAssays);
                }
            }

            // Reached only from the plugin branch when no PyroMark factory was found, because
            // every case of the built-in switch returns or throws.
            throw new UnsupportedStateException(ExceptionMessages.OnlySupportedAssays);
        }

        /// <summary>
        /// Starts from a new setup, so there is no plugin branch, and Methylation always gets the
        /// CpG controller without the CpN check.
        /// </summary>
        public static EntryChildForm CreateNewEntryChildForm(string assayType)
        {
            PyroSmartBOFactory factory = PyroSmartBOFactory.Instance();
            IWellSetup setup = factory.CreateWellSetup();
            //Assume the new WellSetup is not Plugin type
            setup.Type = ComponentType.BuiltIn.ToString();

                switch (assayType)
                {
                    case "AQ Sequencing":
                        setup.AssayType = "AQ Sequencing";
                        return new EntryChildForm(new AQEntryController(setup), new AQEntryClass());

                    case "Methylation":
                        setup.AssayType = "Methylation";
                        return new EntryChildForm(new PririRa.Gui.Meth.CpGEntryController(setup), new PririRa.Gui.Meth.EntryGui.MethEntryView());

                    case "GT Sequencing":
                        setup.AssayType = "GT Sequencing";
                        return new EntryChildForm(new GTEntryController(setup), new GTEntryClass());

                    case "SNP Analysis XL":
                        setup.AssayType = "SNP Analysis XL";
                        // Only this case passes a third argument to the EntryChildForm
                        // constructor.
                        return new EntryChildForm(new PririRa.Gui.SQA.SQAEntryController(setup), new PririRa.Gui.SQA.EntryGui.SQAEntryGUI(), "SQA");
                    default:
                        throw new UnsupportedStateException(ExceptionMessages.OnlySupportedAssays);
                }

        }

        /// <summary>
        /// SNP Analysis XL is not accepted here; like any unknown name, it throws with the
        /// assay-design message rather than the general one. Each controller gets Dirty set to true
        /// before the form is built, which the other two methods don't do.
        /// </summary>
        public static EntryChildForm CreateNewEntryChildFormFromAssayDesignDocument(string assayType, IWellSetup setup)
        {
            BaseEntryController baseEntryController = null;
            setup.Type = ComponentType.BuiltIn.ToString();

                switch (assayType)
                {
                    case "Methylation":
                        setup.AssayType = "Methylation";
                        baseEntryController = new PririRa.Gui.Meth.CpGEntryController(setup);
                        baseEntryController.Dirty = true;
                        return new EntryChildForm(baseEntryController, new PririRa.Gui.Meth.EntryGui.MethEntryView());

                    case "AQ Sequencing":
                        setup.AssayType = "AQ Sequencing";
                        baseEntryController = new AQEntryController(setup);
                        baseEntryController.Dirty = true;
                        return new EntryChildForm(baseEntryController, new AQEntryClass());

                    case "GT Sequencing":
                        setup.AssayType = "GT Sequencing";
                        baseEntryController = new GTEntryController(setup);
                        baseEntryController.Dirty = true;
                        return new EntryChildForm(baseEntryController, new GTEntryClass());
                    default:
                        throw new UnsupportedStateException(ExceptionMessages.OnlySupportedAssayDesignTypes);
                }
        }
    }
}
