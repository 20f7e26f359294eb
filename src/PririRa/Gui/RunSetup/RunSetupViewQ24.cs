using PririRa.Utils;

namespace PririRa.Gui.RunSetup
{
  /// <summary>MVC View class for the run setup of a 24-well (Q24) plate, with the Run button of RunSetupView96.</summary>
  public class RunSetupViewQ24 : RunSetupView96
  {
    public RunSetupViewQ24()
      : base(PlateFormats.Q24)
    {
    }
  }
}

namespace PririRa.Gui.RunSetup
{
  /// <summary>Re-posts UpdateRunEnabled onto the UI thread (RunSetupView96).</summary>
  public delegate void UpdateRunEnabledDelegate();
}
