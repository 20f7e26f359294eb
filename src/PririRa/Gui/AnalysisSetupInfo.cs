/*
 * Turns each analysis setup of a well into text for the run setup grid: a heading and a summary
 * string. It also supplies fixed font color arrays, one per analysis family. Both lookups walk the
 * well's analysis setups by index and return an array of the same length, or null when the well
 * setup is null. Built-in analyses are matched by their type strings. Other types are resolved
 * through the plug-in manager when the well setup is an assay setup; otherwise a
 * PyroSmartException is thrown.
 */
using System;
using System.Drawing;

using PririRa.Exceptions;
using PririRa.Utils;
using PririRa.BusinessLayer.Analysis.Meth.Meth_1_0;
using PririRa.BusinessLayer.Analysis.AQ.AQ_1_0;
using PririRa.BusinessLayer.Analysis.GT.GT_1_0;
using PririRa.Interfaces;
using PririRa.PlugIns;
using PririRa.PlugInInterfaces;
using PyroMarkPlugInInterfaces;

namespace PririRa.Gui
{
  public class AnalysisSetupInfo
  {
    /// <summary>
    /// Color of the font in the run setup.
    /// </summary>
    public static Color[] CpGRunSetupColorArray
    {
      get
      {
        // A new three-element array of one color is built on every read, so a caller that changes
        // its copy affects no other caller.
        return new Color[3] { Colors.CpGGreen,
          Colors.CpGGreen, Colors.CpGGreen};
      }
    }

    /// <summary>
    /// Color of the font in the run setup.
    /// </summary>
    public static Color[] GTRunSetupColorArray
    {
      get
      {
        return new Color[3] {Colors.GTRed, 
          Colors.GTRed, Colors.GTRed};
      }
    }

    /// <summary>
    /// Color of the font in the run setup.
    /// </summary>
    public static Color[] AQRunSetupColorArray
    {
      get
      {
        return new Color[3] {Colors.AQRed,
          Colors.AQRed, Colors.AQRed};
      }
    }
    /// <summary>
    /// Color of the font in the run setup.
    /// </summary>
    public static Color[] SQARunSetupColorArray
    {
      get
      {
        return new Color[3] {Colors.SQAPurple , 
          Colors.SQAPurple, Colors.SQAPurple};
      }
    }

    /// <summary>
    /// The name of the synthesis or sequencing in the AnalysisSetup.
    /// </summary>
    public static string[] GetAnalysisDescriptionTitle(IWellSetup wellSetup)
    {
      if (wellSetup == null)
      {
        return null;
      }

      // One slot per analysis setup; slot col matches GetWellAnalysisSetup(col).
      int nrSetups = wellSetup.NrWellAnalysisSetups();
      string[] str_array = new string[nrSetups];

      for (int col = 0; col < nrSetups; ++col)
      {
        switch (wellSetup.GetWellAnalysisSetup(col).Type)
        {
          // The versioned and the unversioned methylation type both get the CpG heading.
          case "PSQAnalysismethylationcontent1.0":
          case "PSQAnalysismethylationcontent":
            {
              str_array[col] = ("CpG - How to read:");
              break;
            }
          case "PSQAnalysismutations1.0":
            {
              str_array[col] = ("GT - Cut-off:");
              break;
            }
          case "PSQAnalysissnpanalysis1.0":
            {
              str_array[col] = ("AQ - Cut-off:");
              break;
            }
          // Sequence analysis gets an empty heading rather than null.
          case "PSQSetupanalysissequence1.0":
            {
              str_array[col] = "";
              break;
            }
          default:
            {
              // Unrecognised analysis types are accepted only for assay-setup well setups. If the
              // factory found is not a PyroMark factory, this slot stays null.
              if (wellSetup.Type.Equals(ComponentInfo.ComponentType.ASSAY_SETUP.ToString()))
              {
                PlugInManager.Instance.GetAssaySetupFactoryPlugIns(wellSetup.GetWellAnalysisSetup(col).Type);
                IPlugInAssaySetupFactory plugInAssaySetupFactory = PlugInManager.Instance.GetSpecifiedAssaySetupFactory(wellSetup.GetWellAnalysisSetup(col).Type);
                if (plugInAssaySetupFactory is IPyroMarkPlugInAssaySetupFactory)
                {
                  // Plug-in analyses with a sequence to analyze get the S2A heading; the others
                  // get an empty one.
                  if ((plugInAssaySetupFactory as IPyroMarkPlugInAssaySetupFactory).HasSequenceToAnalyze)
                  {
                    str_array[col] = ("S2A - How to read:");
                  }
                  else
                  {
                    str_array[col] = "";
                  }
                }
              }
              else
              {
                throw new PyroSmartException("Undefined analysis type");
              }
              break;
            }
        } //switch            
      }
      return str_array;
    }

    /// <summary>
    /// Setup resume of different analysis.
    /// </summary>
    public static string[] GetAnalysisDescription(IWellSetup wellSetup)
    {
      if (wellSetup == null)
      {
        return null;
      }

      int nrSetups = wellSetup.NrWellAnalysisSetups();
      string[] str_array = new string[nrSetups];

      for (int col = 0; col < nrSetups; ++col)
      {
        // Reset on every column, so parameters from an earlier column never carry over.
        IPolymorphismWellAnalysisSetupParameters ana_setup_param = null;
        string type = wellSetup.GetWellAnalysisSetup(col).Type;
        // The well setup's own Type, not the analysis type, chooses between built-in analyses and
        // plug-in factories. For a polymorphism setup, a type matching no case leaves the
        // parameters null.
        if (wellSetup.Type.Equals(ComponentInfo.ComponentType.POLYMORPHISM.ToString()))
        {
          switch (type)
          {
            case "PSQAnalysismethylationcontent1.0":
            // Each built-in Analysis class is given the whole well setup, not the column index.
            case "PSQAnalysismethylationcontent": ana_setup_param = PririRa.BusinessLayer.Analysis.Meth.Meth_1_0.Analysis.GetWellAnalysisSetup(wellSetup); break;
            case "PSQAnalysismutations1.0": ana_setup_param = PririRa.BusinessLayer.Analysis.GT.GT_1_0.Analysis.GetWellAnalysisSetup(wellSetup); break;
            case "PSQAnalysissnpanalysis1.0": ana_setup_param = PririRa.BusinessLayer.Analysis.AQ.AQ_1_0.Analysis.GetWellAnalysisSetup(wellSetup); break;
            case "PSQSetupanalysissequence1.0": ana_setup_param = null; break;
          }
        }
        else if (wellSetup.Type.Equals(ComponentInfo.ComponentType.ASSAY_SETUP.ToString()))
        {
          PlugInManager.Instance.GetAssaySetupFactoryPlugIns(type);
          IPlugInAssaySetupFactory plugInAssaySetupFactory = PlugInManager.Instance.GetSpecifiedAssaySetupFactory(type);
          if (plugInAssaySetupFactory is IPyroMarkPlugInAssaySetupFactory)
          {
            ana_setup_param = (plugInAssaySetupFactory as IPyroMarkPlugInAssaySetupFactory).GetWellAnalysisSetup(wellSetup);
          }
        }
        else
        {
          throw new PyroSmartException("Undefined analysis type");
        }

        // Sequence analysis, unmatched types and non-PyroMark factories all leave the parameters
        // null. They end up as String.Empty, unlike the title method.
        if (ana_setup_param != null)
        {
          str_array[col] = ana_setup_param.GetS2A();
        }
        else
        {
          str_array[col] = String.Empty;
        }
      } //for
      return str_array;
    }
  }
}
