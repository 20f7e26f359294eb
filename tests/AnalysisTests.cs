using System;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using PririRa.Analysis.AnalysisMethods;
using PririRa.Analysis.AnalysisMethods.AQAnalysis;
using PririRa.Analysis.AnalysisMethods.GTAnalysis;
using PririRa.Analysis.AnalysisMethods.MethylationAnalysis;
using PririRa.Analysis.AnalysisMethods.PyrogramCharacterisationMethod;
using PririRa.Analysis.AnalysisMethods.SQAAnalysis;
using PririRa.Analysis.AnalysisSteps;
using PririRa.Analysis.AnalysisSteps.AQAnalysis;
using PririRa.Analysis.AnalysisSteps.GTAnalysis;
using PririRa.Analysis.AnalysisSteps.MethylationAnalysis;
using PririRa.Analysis.AnalysisSteps.MethylationAnalysis.Structure;
using PririRa.Analysis.AnalysisSteps.PeakCharacterisation;
using PririRa.Analysis.Structures;
using PririRa.Exceptions;
using PririRa.Utils;
using Xunit;

// The methods run on pyrograms made here, with the MATLAB stand-ins (stubs/matlab) next to the program.
public class AnalysisTests
{
    // Each dispensation (E and S first) gets 60 points; its peak is a 26-point plateau from 3
    // points after the dispensation moment, highest in its middle, on a faint ripple.
    static AnalysisInData Pyrogram(string order, double[] heights, Func<double[], int[], int[], AnalysisInData> make)
    {
        int n = order.Length * 60 + 20;
        var intensities = Enumerable.Range(0, n).Select(i => 0.1 * Math.Sin(i * 1.7)).ToArray();
        var moments = Enumerable.Range(0, order.Length).Select(d => 20 + d * 60).ToArray();
        for (int d = 0; d < order.Length; d++)
            for (int k = 3; k < 29; k++)
                intensities[moments[d] + k] += heights[d] * (k == 16 ? 1.01 : 1);
        return make(intensities, Enumerable.Range(0, n).ToArray(), moments);
    }

    // 100 RLU per incorporated base of each allele, weighted by its share; E none, S half a unit.
    static double[] Heights(string dispensations, params (string allele, double share)[] alleles)
    {
        var histograms = alleles.Select(a => new TheoreticalHistogram(new Sequence(a.allele), dispensations)).ToList();
        return new double[] { 0, 50 }.Concat(Enumerable.Range(0, dispensations.Length)
            .Select(i => alleles.Select((a, j) => 100 * a.share * histograms[j][i].GetIdealIntensity()).Sum())).ToArray();
    }

    // GT and Meth take their defaults only from Q24 or ID settings read through hidden names (they
    // fail, see README); these tests give them the Pyro4 values: each default is read by name
    // from the Pyro4 sets, a limit pair from its check (or uncertain) and fail values.
    class Pyro4Defaults : RealProxy
    {
        readonly object[] sources;
        Pyro4Defaults(Type type, object[] sources) : base(type) { this.sources = sources; }

        public static T For<T>(params object[] sources) => (T)new Pyro4Defaults(typeof(T), sources.Concat(new object[] {
            new AQDefaultParametersPyro4(), GeneralApplicationScopedParametersPyro4.Value, VarPosApplicationScopedParametersPyro4.Value }).ToArray()).GetTransparentProxy();

        object Find(string name, Type type)
        {
            foreach (var p in sources.Select(s => s.GetType().GetProperty(name)).Where(p => p != null && type.IsAssignableFrom(p.PropertyType)))
                return p.GetValue(sources.First(s => s.GetType().GetProperty(name) == p));
            if (type == typeof(ValuePair<double, double>) && name.EndsWith("Limits"))
            {
                string b = name.Substring(0, name.Length - 6);
                object low = Find(b + "CheckLimit", typeof(double)) ?? Find(b + "UncertainLimit", typeof(double)), high = Find(b + "FailLimit", typeof(double));
                return low == null || high == null ? null : new ValuePair<double, double>((double)low, (double)high);
            }
            return null;
        }

        public override IMessage Invoke(IMessage msg)
        {
            var call = (IMethodCallMessage)msg;
            var type = ((MethodInfo)call.MethodBase).ReturnType;
            object value = Find(call.MethodName.Substring(4), type) ?? (type.IsValueType ? Activator.CreateInstance(type) : null);
            return new ReturnMessage(value, null, 0, call.LogicalCallContext, call);
        }
    }

    const string Dispensations = "GTCTGCTG";

    [Fact]
    public void AqFrequencyComesOutAsTheSignalImplies()
    {
        var inData = Pyrogram("ES" + Dispensations, Heights(Dispensations, ("TCGCTG", 0.3), ("TTGCTG", 0.7)),
            (i, t, m) => new AQAnalysisInData(i, t, m, "ES" + Dispensations, Dispensations, new Sequence("TC/TGCTG")));
        var result = new AQAnalysisMethodResult();

        new AQAnalysisMethod().Run(inData, new AQAnalysisParameters(new AQDefaultParametersPyro4()), result);

        Assert.InRange((double)result.GetSiteFrequencyResult(0)["C"], 0.27, 0.33);
        // Eight dispensations leave too few reference peaks around the site, so its quality fails.
        Assert.Equal(Quality.Failed, result.GetSiteResult(0).Quality.Quality);
    }

    [Fact]
    public void GenotypeComesOutAsTheSignalImplies()
    {
        var inData = Pyrogram("ES" + Dispensations, Heights(Dispensations, ("TCGCTG", 0.5), ("TTGCTG", 0.5)),
            (i, t, m) => new GTAnalysisInData(i, t, m, "ES" + Dispensations, Dispensations, new Sequence("TC/TGCTG")));
        var result = new GTAnalysisMethodResult();

        new GTAnalysisMethod().Run(inData, new GTAnalysisParameters(Pyro4Defaults.For<IGTDefaultParameterProvider>(
            GTApplicationScopedParametersPyro4.Value, GTUserScopedAnalysisSpecificParametersPyro4.Value)), result);

        Assert.Equal("C/T", ((GTAnalysisResult)result.GetSiteResult(0)).GenotypeResult.Genotype);
    }

    [Fact]
    public void MethylationLevelComesOutAsTheSignalImplies()
    {
        const string order = "GTCTGTAG";
        var inData = Pyrogram("ES" + order, Heights(order, ("TTCGTTAG", 0.6), ("TTTGTTAG", 0.4)),
            (i, t, m) => new MethAnalysisInData(i, t, m, "ES" + order, order, new CpGSequence("TTYGTTAG"), "TTCGTTAG"));
        var result = new MethAnalysisMethodResult();

        new MethAnalysisMethod().Run(inData, new MethAnalysisParameters(Pyro4Defaults.For<IMethDefaultParameterProvider>(
            MethApplicationScopedParametersPyro4.Value, MethUserScopedAnalysisSpecificParametersPyro4.Value, MethUserScopedDispensationSpecificParameters.Value)), result);

        Assert.InRange((double)((MethAnalysisResult)result.GetSiteResult(0)).MethylationLevel, 0.55, 0.65);
    }

    [Fact]
    public void BaseCallsAndPyrogramCharacteristicsComeOutAsTheSignalImplies()
    {
        const string order = "ESGTCAGTCAGTCA";
        double[] heights = { 0, 50, 100, 0, 200, 0, 0, 100, 100, 0, 100, 0, 0, 100 };
        var result = new SQAAnalysisMethodResult();

        new SQAAnalysisMethod().Run(Pyrogram(order, heights, (i, t, m) => new SQAAnalysisInData(i, t, m, order)),
            new SQAAnalysisParameters(new SQADefaultParametersID()), result);
        var characteristics = new PyrogramCharacterisationMethodResult();
        new PyrogramCharacterisationMethod().Run(Pyrogram(order, heights, (i, t, m) => new PyrogramCharacterisationInData(i, t, m, order, null)),
            new PyrogramCharacterisationParameters(new PyrogramCharacterisationDefaultParametersID()), characteristics);

        Assert.Equal("GCCTCGA", result.BasecalledSequence);
        Assert.NotNull(result.AnalysisMethodName);
        Assert.Equal(heights.Skip(2), characteristics.SignalValues.Select(v => Math.Round(v)));
    }

    // RLU cut-off limits above the signal (a well's setup sets them): every base call fails.
    [Fact]
    public void BaseCallsFailBelowTheRluCutOff()
    {
        const string order = "ESGTCAGTCAGTCA";
        double[] heights = { 0, 50, 100, 0, 200, 0, 0, 100, 100, 0, 100, 0, 0, 100 };
        var parameters = new SQAAnalysisParameters(new SQADefaultParametersID()) { RluCutoffLimits = new ValuePair<double, double>(1e9, 1e8) };
        var result = new SQAAnalysisMethodResult();

        new SQAAnalysisMethod().Run(Pyrogram(order, heights, (i, t, m) => new SQAAnalysisInData(i, t, m, order)), parameters, result);

        Assert.Equal("FFFFFFF", string.Concat(result.QualityOfBaseCalledSequence));
    }

    // A "(" takes the quality after it (a last ")" has none); scanned backwards, a "(...)" group
    // starts at its ")", so the "P" before it is the last Passed entry.
    [Fact]
    public void ParenthesisedGroupsOfAQualityListAreReadAsGroups()
    {
        var qualities = new System.Collections.Generic.List<string> { "P", "(", "F", "F", ")" };
        Assert.Equal(Quality.Failed, AnalysisUtils.GetQualityAtPosition(2, qualities));
        Assert.Equal(Quality.InsufficentDataForAnalysis, AnalysisUtils.GetQualityAtPosition(5, qualities));
        Assert.Equal(0, AnalysisUtils.CalculateLastSpecifiedBaseIndex(qualities, Quality.Passed));
    }

    class CySite : SNP
    {
        public CySite() : base("C/T") { }
        public override System.Collections.Specialized.StringCollection Alleles => new System.Collections.Specialized.StringCollection { "C", "Y" };
    }

    // A C/Y site reads as Reverse, so a Reverse sequence takes further C/Y sites and a Forward one none.
    [Fact]
    public void CySitesAreCpNsOfAReverseSequence()
    {
        Assert.True(CpN.IsCpN(SequenceDirection.Reverse, new CySite()));
        Assert.False(CpN.IsCpN(SequenceDirection.Forward, new CySite()));
    }

    // The program's deep copy (a binary round trip) keeps a result's pattern deviation.
    [Fact]
    public void ADeepCopiedFrequencyResultKeepsItsPatternDeviation()
    {
        var result = new FrequencyResult { ["C"] = 0.3m, PatternDeviation = 2.5 };
        var copy = ObjectCloner<FrequencyResult>.CreateDeepCopy(result);
        Assert.Equal(2.5, copy.PatternDeviation);
        Assert.True(copy.Equals(result));
    }

    [Fact]
    public void EmptyRawDataGivesNoResult()
    {
        var inData = new AQAnalysisInData(new double[0], new int[0], new int[0], "ES" + Dispensations, Dispensations, new Sequence("TC/TGCTG"));

        Assert.Null(new AQAnalysisMethod().Run(inData, new AQAnalysisParameters(new AQDefaultParametersPyro4()), new AQAnalysisMethodResult()));
    }

    [Fact]
    public void AResultOfAnotherMethodIsRefusedBeforeAnythingRuns()
    {
        Assert.Throws<PyroSmartAnalysisException>(() => new GTAnalysisMethod().Run(null, null, new AQAnalysisMethodResult()));
    }
}
