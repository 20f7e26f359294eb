/*
 * Builds the analysis child form for a run, choosing between the built-in assay analyses and
 * plug-in analyses. The run-based CreateAnalysisChildForm first resolves the assay type through
 * GetAssayType, which may show a chooser dialog. CreateAnalysisControl then builds a controller
 * and control pair and points an analysis provider at that controller's view and run document.
 * Plug-in factories that implement the PyroMark factory interface build the form or control
 * themselves, and any other plug-in yields null. GetDefaultSwitchToolStripMenuItem maps the chosen
 * assay type or plug-in back to its menu item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PririRa.Exceptions;
using PririRa.Gui.AQ;
using PririRa.Gui.AQ.AnalysisGui;
using PririRa.Gui.Base;
using PririRa.Gui.GT;
using PririRa.Gui.GT.AnalysisGui;
using PririRa.Gui.Meth;
using PririRa.Gui.Properties;
using PririRa.Gui.SQA;
using PririRa.Gui.SQA.AnalysisGui;
using PririRa.Interfaces;
using PririRa.PlugInInterfaces;
using PririRa.PlugIns;
using PririRa.Utils.Instrument;
using PyroMarkPlugInInterfaces;

namespace PririRa.Gui.AnalysisGui
{
	public static class AnalysisChildFormBaseFactory
	{
		/// <summary>
		/// A null control also fails this test and throws. Once it passes, the casts to UserControl
		/// in CreateAnalysisChildForm cannot fail.
		/// </summary>
		public static void ValidateAnalysControlType(IAnalysisControl newAnalysisControl)
		{
			if (!(newAnalysisControl is UserControl))
			{
				throw new InvalidCastException(LocalizedUserMessages.InvalidAnalysisControlType);
			}
		}

		/// <summary>
		/// This controller-based overload uses the assay type as given and never shows the chooser.
		/// A plug-in that is not a PyroMark factory returns null instead of falling back to the
		/// built-in types. A PyroMark result that is not an AnalysisChildForm also becomes null
		/// through the as cast.
		/// </summary>
		public static AnalysisChildForm CreateAnalysisChildForm(string assayType, IAnalysisController baseAnalysisController, bool openAfterRun, IPlugInAnalysisFactory plugIn)
		{
			if (plugIn != null)
			{
				IPyroMarkPlugInAnalysisFactory pyroMarkPlugInAnalysisFactory = plugIn as IPyroMarkPlugInAnalysisFactory;
				if (pyroMarkPlugInAnalysisFactory != null)
				{
					return pyroMarkPlugInAnalysisFactory.CreateAnalysisChildForm(baseAnalysisController, openAfterRun, CreateAnalysisProvider()) as AnalysisChildForm;
				}
				return null;
			}
			// A null provider makes CreateAnalysisControl create a fresh AnalysisProvider.
			IAnalysisControl baseAnalysisControl = CreateAnalysisControl(assayType, baseAnalysisController, null, null);
			ValidateAnalysControlType(baseAnalysisControl);
			// The form receives the controller the control was built with. For built-in types this
			// is a type-specific controller wrapping the base controller, such as
			// MethAnalysisController, not the base controller itself.
			IAnalysisController analysisController = baseAnalysisControl.AnalysisController;
			return new AnalysisChildForm(analysisController, (UserControl)baseAnalysisControl, assayType, openAfterRun, null);
		}

		/// <summary>
		/// Only when no plug-in is passed in is "Choose" resolved here. GetAssayType may still pick
		/// a plug-in, which is then forwarded to both the control and the form.
		/// </summary>
		public static AnalysisChildForm CreateAnalysisChildForm(string assayType, IRun runDoc, MDIController mdiController, bool openAfterRun, IPlugInAnalysisFactory plugIn)
		{
			if (plugIn != null)
			{
				IPyroMarkPlugInAnalysisFactory pyroMarkPlugInAnalysisFactory = plugIn as IPyroMarkPlugInAnalysisFactory;
				if (pyroMarkPlugInAnalysisFactory != null)
				{
					return pyroMarkPlugInAnalysisFactory.CreateAnalysisChildForm(new BaseAnalysisController(runDoc, mdiController), openAfterRun, CreateAnalysisProvider()) as AnalysisChildForm;
				}
				return null;
			}
			// This overwrites both assayType and plugIn. plugIn stays null unless a plug-in
			// analysis was picked.
			assayType = AnalysisChildFormBaseFactory.GetAssayType(assayType, runDoc, out plugIn);
			IAnalysisControl baseAnalysisControl = AnalysisChildFormBaseFactory.CreateAnalysisControl(assayType, runDoc, mdiController, null, plugIn);
			AnalysisChildFormBaseFactory.ValidateAnalysControlType(baseAnalysisControl);
			IAnalysisController analysisController = baseAnalysisControl.AnalysisController;
			return new AnalysisChildForm(analysisController, (UserControl)baseAnalysisControl, assayType, openAfterRun, plugIn);
		}

		private static IPlugInAnalysisProvider CreateAnalysisProvider()
		{
			return new AnalysisProvider();
		}

		/// <summary>
		/// Duplicates are removed, so wells using "aq", "aq" and "gt" give "aq" and "gt".
		/// </summary>
		private static IList<string> GetRunAssaySetups(IRun runDoc)
		{
			IList<string> list = new List<string>();
			foreach (int num in runDoc.GetActiveWells())
			{
				IWellSetup wellSetup = runDoc.GetWellSetup(num);
				list.Add(wellSetup.AssayType);
			}
			return list.Distinct<string>().ToList<string>();
		}

		private static IList<Button> CreateAnalysisPluginButtons(IList<string> runAssayTypes, SystemType instrumentType)
		{
			IList<Button> list = new List<Button>();
			// A factory is kept when its instrument name equals the run's instrument type name, or
			// when the type is the default value, and its assay type is used by some active well.
			// Factories that return a null button are dropped.
			IEnumerable<IPlugInAnalysisFactory> enumerable = from factory in PlugInManager.Instance.GetAnalysisPluginsWithCorrespondingAssaySetup()
			where (factory.Instrument.Equals(instrumentType.ToString()) || instrumentType == default(SystemType)) && runAssayTypes.Contains(factory.PlugInAssayType)
			select factory;
			foreach (IPlugInAnalysisFactory pluginAnalysisFactory in enumerable)
			{
				Button chooseAnalysisButton = pluginAnalysisFactory.CreateChooseAnalysisButton();
				if (chooseAnalysisButton != null)
				{
					list.Add(chooseAnalysisButton);
				}
			}
			return list;
		}

		private static string GetAssayType(string assayType, IRun runDoc, out IPlugInAnalysisFactory plugIn)
		{
			string text;
			// Any value other than "Choose" passes through unchanged, with no plug-in.
			if (!(assayType == "Choose"))
			{
				plugIn = null;
				text = assayType;
			}
			else
			{
				IList<string> runAssaySetups = AnalysisChildFormBaseFactory.GetRunAssaySetups(runDoc);
				IInstrumentSetup instrumentSetup = runDoc.GetInstrumentSetup();
				// Without an instrument setup, the default SystemType switches off the instrument
				// filter in CreateAnalysisPluginButtons.
				SystemType systemType = (instrumentSetup != null) ? instrumentSetup.InstrumentType : default(SystemType);
				IList<Button> plugInButtons = AnalysisChildFormBaseFactory.CreateAnalysisPluginButtons(runAssaySetups, systemType);
				List<string> builtInAssayTypes = new List<string>(new string[]
				{
					"mA",
					"aq",
					"gt",
					"sqa"
				});
				// Only built-in types the run actually uses survive the intersection. A run whose
				// active wells use "aq" and "gt" yields two entries, which forces the dialog. The
				// names match those CreateAnalysisControl handles.
				IList<string> usedBuiltInAssayTypes = runAssaySetups.Intersect(builtInAssayTypes).ToList<string>();
				// If the run uses no known built-in type and has no matching plug-in, the user
				// gets the same error as when cancelling the dialog.
				if (usedBuiltInAssayTypes.Count + plugInButtons.Count == 0)
				{
					throw new PyroSmartException(LocalizedUserMessages.NoAssayTypeChoosen);
				}
				// Exactly one built-in type and no plug-ins skips the dialog.
				if (usedBuiltInAssayTypes.Count == 1 && plugInButtons.Count == 0)
				{
					plugIn = null;
					return usedBuiltInAssayTypes.First<string>();
				}
				if (usedBuiltInAssayTypes.Count == 0 && plugInButtons.Count == 1)
				{
					// This relies on the button's Tag holding its factory. With a null Tag,
					// reading PlugInAssayType throws.
					plugIn = (IPlugInAnalysisFactory)plugInButtons.First<Button>().Tag;
					return plugIn.PlugInAssayType;
				}
				// Every other mix reaches the dialog, for example one built-in type plus one
				// plug-in, or two built-in types.
				ChooseAnalysisForm chooseAnalysisForm = new ChooseAnalysisForm(plugInButtons, usedBuiltInAssayTypes);
				DialogResult dialogResult = chooseAnalysisForm.ShowDialog();
				if (dialogResult == DialogResult.Cancel)
				{
					throw new PyroSmartException(LocalizedUserMessages.NoAssayTypeChoosen);
				}
				plugIn = chooseAnalysisForm.SelectedAnalysisPlugin;
				return chooseAnalysisForm.SelectedAssayType;
			}
			return text;
		}

		/// <summary>
		/// Wraps the run and MDI controller in a new BaseAnalysisController so both overloads share
		/// one builder.
		/// </summary>
		private static IAnalysisControl CreateAnalysisControl(string assayType, IRun runDoc, MDIController mdiController, IPlugInAnalysisProvider analysisProvider, IPlugInAnalysisFactory plugin)
		{
			return AnalysisChildFormBaseFactory.CreateAnalysisControl(assayType, new BaseAnalysisController(runDoc, mdiController), analysisProvider, plugin);
		}

		public static IAnalysisControl CreateAnalysisControl(string assayType, IAnalysisController baseAnalysisController, IPlugInAnalysisProvider analysisProvider, IPlugInAnalysisFactory plugin)
		{
			// A missing provider is created here, so callers may pass null.
			if (analysisProvider == null)
			{
				analysisProvider = AnalysisChildFormBaseFactory.CreateAnalysisProvider();
			}
			if (plugin != null)
			{
				IPyroMarkPlugInAnalysisFactory pyroMarkPlugInAnalysisFactory = plugin as IPyroMarkPlugInAnalysisFactory;
				if (pyroMarkPlugInAnalysisFactory != null)
				{
					IAnalysisControl analysisControl = pyroMarkPlugInAnalysisFactory.CreateAnalysisControl(baseAnalysisController, analysisProvider);
					// The provider is set on the returned controller even though the factory
					// already received it. It is then pointed at that controller's view and run
					// document, as in the built-in branches.
					analysisControl.AnalysisController.AnalysisProv = analysisProvider;
					analysisProvider.View = analysisControl.AnalysisController.View;
					analysisProvider.RunDocument = analysisControl.AnalysisController.RunDocument;
					return analysisControl;
				}
				return null;
			}
			else
			{
				string text = assayType;
				// Each built-in branch follows the same order: the controller wraps the base
				// controller, receives the provider, and the control is built around it. The
				// provider's View and RunDocument are then taken from that controller. Any other
				// value, including "Choose" passed straight through the controller-based overload,
				// throws UnsupportedStateException.
				if (text == "mA")
				{
					MethAnalysisController methAnalysisController = new MethAnalysisController(baseAnalysisController);
					methAnalysisController.AnalysisProv = analysisProvider;
					MethAnalysisControl result = new MethAnalysisControl(methAnalysisController);
					analysisProvider.View = methAnalysisController.View;
					analysisProvider.RunDocument = methAnalysisController.RunDocument;
					return result;
				}
				if (text == "aq")
				{
					AQAnalysisController aqanalysisController = new AQAnalysisController(baseAnalysisController);
					aqanalysisController.AnalysisProv = analysisProvider;
					AQAnalysisControl result2 = new AQAnalysisControl(aqanalysisController);
					analysisProvider.View = aqanalysisController.View;
					analysisProvider.RunDocument = aqanalysisController.RunDocument;
					return result2;
				}
				if (text == "gt")
				{
					GTAnalysisController gtanalysisController = new GTAnalysisController(baseAnalysisController);
					gtanalysisController.AnalysisProv = analysisProvider;
					GTAnalysisControl result3 = new GTAnalysisControl(gtanalysisController);
					analysisProvider.View = gtanalysisController.View;
					analysisProvider.RunDocument = gtanalysisController.RunDocument;
					return result3;
				}
				if (text == "sqa")
				{
					SQAAnalysisController sqaanalysisController = new SQAAnalysisController(baseAnalysisController);
					sqaanalysisController.AnalysisProv = analysisProvider;
					SQAAnalysisControl result4 = new SQAAnalysisControl(sqaanalysisController);
					analysisProvider.View = sqaanalysisController.View;
					analysisProvider.RunDocument = sqaanalysisController.RunDocument;
					return result4;
				}
				throw new UnsupportedStateException(ExceptionMessages.OnlySupportedAssays);
			}
		}

		/// <summary>
		/// With a plug-in, this finds the menu item whose Tag is that same factory object, compared
		/// by reference. SingleOrDefault returns null when no item matches and throws when two
		/// items share the factory. Otherwise the item is looked up by assay type, and null is
		/// returned when the key is absent.
		/// </summary>
		public static ToolStripMenuItem GetDefaultSwitchToolStripMenuItem(string assayType, IDictionary<string, ToolStripMenuItem> modeToolStripMenuItemDictionary, IList<ToolStripMenuItem> analysisPluginToolStripMenuItems, IPlugInAnalysisFactory plugIn)
		{
			if (plugIn != null)
			{
				return analysisPluginToolStripMenuItems.SingleOrDefault((ToolStripMenuItem item) => item.Tag == plugIn);
			}
			if (modeToolStripMenuItemDictionary.ContainsKey(assayType))
			{
				return modeToolStripMenuItemDictionary[assayType];
			}
			return null;
		}
	}
}
