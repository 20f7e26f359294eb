/*
 * Tests share one factory instance to build runs and well setups. They save each one to a file in
 * its own temporary folder, load it back, and compare names, active wells, dispensation orders and
 * normalised analysis setup XML. Other tests write hand-made files (a run file of an unknown
 * schema version, Pyret data, assay design documents) and check what the business layer reads from
 * them or how it refuses them. Apart from the factory, each test builds its own objects, so no
 * state passes between tests.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using Xunit;
using PririRa.Interfaces;
using PririRa.Utils;
using PririRa.BusinessLayer.BusinessObjects;
using AQ = PririRa.BusinessLayer.Analysis.AQ.AQ_1_0.Analysis;
using GT = PririRa.BusinessLayer.Analysis.GT.GT_1_0.Analysis;
using Meth = PririRa.BusinessLayer.Analysis.Meth.Meth_1_0.Analysis;
using CpG = PririRa.BusinessLayer.Analysis.Meth.Meth_1_0.CpG_1_0.CpGAnalysis;
using SQA = PririRa.BusinessLayer.Analysis.SQA.SQA_1_0.Analysis;

// Business layer jobs through PyroSmartBOFactory and the business objects: run setups, assay
// setups, assay design files, Pyret import/export, error paths. Analyzing a well is not tested: storing
// its result arrays goes through ArrayAsString, whose culture name is a hidden string.
public class BusinessTests
{
    /// <summary>
    /// Obtained once and used by every test; all creating, saving and loading goes through this
    /// instance.
    /// </summary>
    static readonly PyroSmartBOFactory F = PyroSmartBOFactory.Instance();

    static string NewPath(string fileName)
    {
        // The "N" format gives 32 hex digits without hyphens, so each call gets a fresh folder and
        // tests never meet each other's files.
        string dir = Path.Combine(Path.GetTempPath(), "business-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return Path.Combine(dir, fileName);
    }

    static IWellSetup Assay(string name, string dispensationOrder)
    {
        // Single-shot and multi-shot orders are set to the same value, so either one reads back as
        // the given order.
        IWellSetup setup = F.CreateWellSetup();
        setup.Name = name;
        setup.DispensationOrder = dispensationOrder;
        setup.MultiShotDispensationOrder = dispensationOrder;
        return setup;
    }

    [Theory]
    [InlineData(false, 24)]
    [InlineData(true, 96)]
    public void RunSetupSavesAndLoadsBack(bool q96, int wells)
    {
        IRun run = q96 ? F.CreateRunQ96("AQ") : F.CreateRunQ24("AQ");
        Assert.Equal(wells, run.NrWells);
        // Wells 0 and wells-1 cover both ends of the index range; giving two wells the same name
        // and order is accepted, unlike a same name with another order.
        Assert.True(run.SetWellSetup(Assay("Assay 1", "GATC"), 0));
        Assert.True(run.SetWellSetup(Assay("Assay 1", "GATC"), wells - 1));
        string path = NewPath("plate.pyrorun");
        F.Save((IPyroSmartBO)run, path);

        IRun back = (IRun)F.Load(path);
        // The name set on the loaded run comes from the file name without its extension, as in
        // "plate.pyrorun" giving "plate".
        Assert.Equal("plate", back.Name);
        Assert.Equal(new[] { 0, wells - 1 }, back.GetActiveWells());
        Assert.Equal("Assay 1", back.GetWellSetupName(wells - 1));
        Assert.Equal("GATC", back.GetWellSetup(0).DispensationOrder);
    }

    [Fact]
    public void SameAssayNameWithOtherDispensationOrderIsRefused()
    {
        IRun run = F.CreateRunQ24("AQ");
        run.SetWellSetup(Assay("Assay 1", "GATC"), 0);
        // A second "Assay 1" with order CTAG conflicts with the GATC one in well 0, so
        // SetWellSetup throws rather than returning false.
        Assert.Throws<PririRa.Exceptions.UniqueConstraintViolationException>(() => run.SetWellSetup(Assay("Assay 1", "CTAG"), 1));
    }

    [Fact]
    public void FileOfUnknownVersionIsRefused()
    {
        string path = NewPath("future.pyrorun");
        // The namespace names schema version 9_9; the loader throws a plain Exception wrapping the
        // UnsupportedStateException, so the inner exception is what gets checked.
        File.WriteAllText(path, "<?xml version=\"1.0\"?><PyroSmartDO xmlns=\"PyroSmartDO_9_9.xsd\"><Run/></PyroSmartDO>");
        Exception e = Assert.Throws<Exception>(() => F.Load(path));
        Assert.IsType<PririRa.Exceptions.UnsupportedStateException>(e.InnerException);
    }

    [Fact]
    public void PyretDataImportsIntoRun()
    {
        IRun run = F.CreateRunQ24("AQ");
        run.SetWellSetup(Assay("Assay 1", "GATC"), 0);
        // The import compares the run name with the text after "Pyre" up to "on".
        run.Name = " data of R1 ";
        // One value per well of a Q24 run, separated by semicolons.
        string values = string.Join(";", new string[24].Select(_ => "1.5"));
        string path = NewPath("r1.dat");
        // Each line after the header is tab-separated: a number, a tag, then values; the two
        // total_pyre lines give well 0 its two intensities of 1.5.
        File.WriteAllLines(path, new[] {
            "Pyre data of R1 on 2020-01-01",
            "100\tDispDone\tA1 g",
            "200\ttotal_pyre\t" + values,
            "300\ttotal_pyre\t" + values,
            "300\tBlock_T\t28.0" });

        new PyretImportExport(true).Import(run, path);

        Assert.Equal(PririRa.Utils.RunState.Finished, run.State);
        Assert.Equal(new[] { 1.5, 1.5 }, run.GetWellData(0).GetInstensities());
    }

    [Fact]
    public void PyretRunInstructionIsExported()
    {
        IRun run = F.CreateRunQ24("AQ");
        InstrumentSetupBO instrument = (InstrumentSetupBO)F.CreateInstrumentSetup();
        // The instrument is reset to the Pyret type before it is set on the run; the export then
        // writes a text file that opens with a versioned header.
        instrument.ClearAllValuesAndSetTypeToPyret();
        run.SetInstrumentSetup(instrument);
        string path = NewPath("r1.run");

        new PyretImportExport(true).Export(path, run);

        Assert.StartsWith("{BEGIN_PYRET_RUN_INSTRUCTION<version=1>}", File.ReadAllText(path));
    }

    /// <summary>
    /// One C/T variable position between GA and GTTAG, shared by the AQ, SNP and CpG setups.
    /// </summary>
    const string S2A = "GAC/TGTTAG";

    // AQ, SNP and CpG setups are kept without a dispensation order: storing the per-dispensation
    // arrays goes through ArrayAsString, whose culture name is a hidden string.
    static IWellAnalysisSetup NewAnalysisSetup(string type)
    {
        switch (type)
        {
            case "AQ": return AQ.NewSetup(S2A);
            case "GT": return GT.NewSetup(S2A);
            case "Meth": return CpG.NewSetup(S2A);
            // Any type other than the three above, including "SQA", gets a sequence-analysis setup
            // built on a 12-base sequence.
            default: return SQA.NewSetup("TACGTACGTACG");
        }
    }

    static string Xml(IWellAnalysisSetup setup)
    {
        // Parsing the OuterXml again and printing it gives one layout for both setups, so they can
        // be compared as strings.
        return System.Xml.Linq.XElement.Parse(setup.ToXMLElement().OuterXml).ToString();
    }

    [Theory]
    [InlineData("AQ")]
    [InlineData("GT")]
    [InlineData("Meth")]
    [InlineData("SQA")]
    public void AssaySetupSavesAndLoadsBack(string type)
    {
        IWellAnalysisSetup analysis = NewAnalysisSetup(type);
        IWellSetup setup = F.CreateWellSetup();
        setup.AddOrReplaceWellAnalysisSetup(analysis);
        string path = NewPath("assay.pyro");
        F.Save((IPyroSmartBO)setup, path);

        IWellSetup back = (IWellSetup)F.Load(path);
        Assert.Equal("assay", back.Name);
        // Comparing the whole XML makes any field lost in the save and load round trip show as a
        // difference.
        Assert.Equal(Xml(analysis), Xml(back.GetWellAnalysisSetup(type, 1, 0)));
    }

    // A fixed SNP stringency level gives the same genotype and sum stringency.
    [Theory]
    [InlineData(StringencyLevel.Low, StringencyValue.Low)]
    [InlineData(StringencyLevel.High, StringencyValue.High)]
    public void SnpStringencyLevelSetsItsValues(StringencyLevel level, StringencyValue value)
    {
        var setup = GT.NewSetup(S2A);
        setup.StringencyLevel = level;
        Assert.Equal(value, setup.GenotypeStringencyValue);
        Assert.Equal(value, setup.SNPSumDistanceStringencyValue);
    }

    // An AQ or SNP file with a second assay: only the first one is read.
    [Theory]
    [InlineData("AQ", "<ADS><Assay><Name>A1</Name><S><W><Well>" + S2A + "</Well></W></S></Assay><Assay><Name>A2</Name></Assay></ADS>")]
    [InlineData("GT", "<ADS><s2a><name>A1</name><S><W><seq>" + S2A + "</seq></W></S></s2a><s2a><name>A2</name></s2a></ADS>")]
    [InlineData("Meth", "<ADS><ElementInstance><Name>A1</Name><S><W><Sequence>" + S2A + "</Sequence></W></S></ElementInstance></ADS>")]
    public void AssayDesignFileReadsIntoSetup(string type, string xml)
    {
        string path = NewPath("design.xml");
        File.WriteAllText(path, xml);
        // Each type has its own reader with its own element names; "Meth" is read by the Meth
        // reader, and its setup must still report type "Meth".
        IWellSetup setup = type == "AQ" ? AQ.ReadFromAssayDesignDocument(path)
            : type == "GT" ? GT.ReadFromAssayDesignDocument(path) : Meth.ReadFromAssayDesignDocument(path);
        Assert.Equal("A1", setup.Name);
        Assert.Equal(type, setup.GetWellAnalysisSetup(0).Type);
    }

    [Fact]
    public void WellWithoutReadingsIsNotCharacterized()
    {
        IRun run = F.CreateRunQ24("AQ");
        run.SetWellSetup(Assay("Assay 1", "GATC"), 0);
        // Well 0 has a setup but no readings, so characterisation returns false rather than
        // throwing.
        Assert.False(PririRa.BusinessLayer.Analysis.BaseAnalysis.CharacterizePyrogram(run, 0));
    }
}
