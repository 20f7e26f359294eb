/*
 * Checks the shared message services and dispensation-order helpers: a warning's message and
 * solution joined around a well name, unknown message ids, a short dispensation order with repeat
 * counts expanded, and a resource class whose key check fails.
 */
using System;
using PririRa.GlobalResources;
using PririRa.Utils;
using Xunit;
using static PririRa.GlobalResources.WarningMessageServices;

public class CoreTests
{
    [Fact]
    public void WarningMessageIsCombinedWithItsSolution()
    {
        string text = GetMessageCombinedWithSolution(AnalysisWarningAQ.DeselectedByUser, "Well A1");

        string message = GetAnalysisWarningMessage(AnalysisWarningAQ.DeselectedByUser);
        string solution = GetAnalysisWarningSolution(AnalysisWarningAQ.DeselectedByUser);
        Assert.True(IsMessageDefined(message) && IsMessageDefined(solution));
        // The combined text is the message, then the given well text, then a new line and a tab
        // before the solution.
        Assert.Equal(message + "Well A1" + Environment.NewLine + "\t" + solution, text);
    }

    [Fact]
    public void UnknownMessageIdIsNotDefined()
    {
        Assert.False(IsMessageDefined(GetMessageFromId(6000)));
        Assert.False(IsMessageDefined(GetDescriptionFromId(2999)));
    }

    [Fact]
    public void ShortDispensationOrderIsExpanded()
    {
        int length;
        // Each bracketed group is repeated by its count: TG, then CA three times, then GTA twice
        // gives 14 letters.
        Assert.Equal("TGCACACAGTAGTA", DispOrder.ConvertDispOrder("TG(CA)3(GTA)2", out length));
        Assert.Equal(14, length);
        Assert.Equal(4, DispOrder.GetNoMatchingParanthesisIndex("A(C)(G"));
    }

    [Fact]
    public void KeyCheckedResourceClassHaltsOnItsFailedCheck()
    {
        var error = Assert.Throws<TypeInitializationException>(() => GetAnalysisWarningSolution(AnalysisWarning.FailedRLUValue));
        Assert.IsType<InvalidOperationException>(error.InnerException);
    }
}
