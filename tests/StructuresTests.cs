/*
 * Checks how assay sequence strings are split into conserved parts and polymorphisms, how a
 * theoretical histogram derives ideal peak heights and regions from a sequence and a dispensation
 * order, and how invalid input throws InvalidSequenceException with error positions. Each test
 * builds its own objects and shares no state.
 */
using System.Linq;
using PririRa.Analysis.Structures;
using PririRa.Exceptions;
using Xunit;

public class StructuresTests
{
    [Fact]
    public void AssaySequenceIsParsedIntoSnpInDelAndHaplotype()
    {
        // A slash separates SNP alleles, brackets mark an insertion or deletion, and bracketed
        // alleles around a slash form a haplotype; the trailing Y is expected to become a C/T SNP.
        var parts = new Sequence("AC/TG[AT]CG(AT)/(G)TAY").SubSequences.Cast<SubSequence>().ToList();

        Assert.Equal(new[] { "ConservedSequence", "SNP", "ConservedSequence", "InDel", "ConservedSequence", "Haplotype", "ConservedSequence", "SNP" },
            parts.Select(p => p.GetType().Name));
        Assert.Equal(new[] { "C", "T" }, ((Polymorphism)parts[1]).Alleles.Cast<string>());
        Assert.Equal(new[] { "", "AT" }, ((Polymorphism)parts[3]).Alleles.Cast<string>());
        Assert.Equal(new[] { "AT", "G" }, ((Polymorphism)parts[5]).Alleles.Cast<string>());
        Assert.Equal(new[] { "C", "T" }, ((Polymorphism)parts[7]).Alleles.Cast<string>());
    }

    [Fact]
    public void TheoreticalHistogramFollowsTheDispensationOrder()
    {
        var histogram = new TheoreticalHistogram(new Sequence("AAC/TGA"), "ACTGA");

        Assert.Equal("ACTGA", histogram.GetDispensationOrder());
        // Constant peaks give their height; the SNP's C and T differ between the alleles (-1).
        Assert.Equal(new double[] { 2, -1, -1, 1, 1 }, Enumerable.Range(0, histogram.Length).Select(i => histogram[i].GetIdealIntensity()));
        // The first two values of each alternative are joined, giving one string per allele of the
        // C/T SNP.
        var snpRegion = Assert.IsType<SNPRegion>(histogram.Regions[1]);
        Assert.Equal(new[] { "10", "01" }, snpRegion.TheoreticalAlternatives.Select(a => $"{a[0]}{a[1]}"));
    }

    [Fact]
    public void InDelAndHaplotypeBecomeTheirRegions()
    {
        var inDel = new TheoreticalHistogram(new Sequence("GA[AT]CG"), "GATCG");
        var haplotype = new TheoreticalHistogram(new Sequence("GC(AT)/(G)CA"), "GCATGCA");

        // Each polymorphism is expected to sit between in-phase regions before and after it.
        Assert.Equal(new[] { "InPhaseRegion", "InDelRegion", "InPhaseRegion" }, inDel.Regions.Cast<SubSequence>().Select(r => r.GetType().Name));
        Assert.Equal(new[] { "InPhaseRegion", "HaplotypeRegion", "InPhaseRegion" }, haplotype.Regions.Cast<SubSequence>().Select(r => r.GetType().Name));
    }

    [Fact]
    public void InvalidCharacterIsReportedAtItsPosition()
    {
        // Sequence gathers these errors and words them through the key-checked
        // AnalysisWarningSolutions, which stops it; the conserved part reports them itself.
        var ex = Assert.Throws<InvalidSequenceException>(() => new ConservedSequence("GAQC"));

        var error = Assert.Single(ex.SequenceErrors);
        // The Q at zero-based index 2 of GAQC gives a one-character area starting there.
        Assert.Equal(2, error.SequenceArea.Start);
        Assert.Equal(1, error.SequenceArea.Length);
    }

    [Fact]
    public void RepeatedSnpAlleleIsInvalid()
    {
        // Two identical alleles are enough to make the SNP invalid.
        Assert.Throws<InvalidSequenceException>(() => new SNP("C/C"));
    }
}
