using System;
using System.Collections;
using System.Configuration;
using System.Globalization;
using System.Linq;
using Xunit;
using PririRa.Interfaces;
using PririRa.Utils.Instrument;
using PririRa.BusinessLayer.BusinessObjects;
using PririRa.Gui.Base;
using PririRa.Gui.AQ;
using PririRa.Gui.AQ.AnalysisGui;
using PririRa.Gui.AQ.EntryGui;
using PririRa.Gui.GT;
using PririRa.Gui.GT.AnalysisGui;
using PririRa.Gui.GT.EntryGui;

// The AQ and SNP (GT) screens (006, 022) under xvfb: the analysis screens, built as the child-form
// factories (024) build them.
public class ScreensAqGtTests
{
    static readonly PyroSmartBOFactory F = PyroSmartBOFactory.Instance();
    const string DispensationOrder = "GACTGTA";

    // One assay in well A1, E, S and each dispensation 5 s apart, a frame a second, a decaying
    // peak after each one.
    static IRun RunWithReadings(bool q96, string type)
    {
        IRun run = q96 ? F.CreateRunQ96(type) : F.CreateRunQ24(type);
        IWellSetup setup = F.CreateWellSetup();
        setup.Name = "Assay 1";
        setup.DispensationOrder = DispensationOrder;
        setup.MultiShotDispensationOrder = DispensationOrder;
        run.SetWellSetup(setup, 0);
        run.Start("ID", "0", "127.0.0.1", SystemType.ID);
        long t = 0;
        foreach (char substance in "ES" + DispensationOrder)
        {
            run.AddDispensation(substance, t + 500, 0);
            for (int i = 0; i < 5; i++)
            {
                t += 1000;
                run.AddIntensities(new ArrayList(Enumerable.Repeat(10.0 + 50.0 / (i + 1), run.NrWells).ToArray()), t);
            }
        }
        run.Finish();
        return run;
    }

    static T Controller<T>(Func<IAnalysisController, T> create, IRun run) where T : AnalysisPolymorphismController
    {
        T controller = create(new BaseAnalysisController(run, null));
        controller.AnalysisProv = new AnalysisProvider();
        return controller;
    }

    [Fact]
    public void AqAnalysisScreenOf96WellRunShowsTheWellAndItsMissingSetup()
    {
        var controller = Controller(c => new AQAnalysisController(c), RunWithReadings(true, "AQ"));
        using (var control = new AQAnalysisControl(controller))
        {
            Assert.IsType<Q96AQAnalysisOverview>(control.AnalysisOverviewControl);
            Assert.IsType<AQAnalysisSetupView96>(control.AnalysisSetupView);
            string info = controller.GenerateOverviewInfo(0, true);
            Assert.Contains("A1", info);
            Assert.Contains("Assay Setup is missing", info);
        }
    }
}
