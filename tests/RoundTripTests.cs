using Pridetro.SWMM.SwmmObjects;
using Xunit;

/// <summary>
/// Records written with SaveAs and opened again mean the same as the model that was read.
/// </summary>
public class RoundTripTests
{
    private const string Extra = @"
[TREATMENT]
J1 TSS R = 0.5
J2 TSS C = TSS * 0.8

[PATTERNS]
WE1 WEEKEND 1 1 1 1 1 1
WE1 1 1 1 1 1 1
WE1 1 1 1 1 1 1
WE1 1 1 1 1 1 2.5

[INLETS]
IN1 GRATE 2 0.5 P_BAR-50
IN1 CURB 2 0.15 HORIZONTAL

[INFLOWS]
J1 FLOW ""TS1"" FLOW 1.0 0.0283168 0.01
";

    private static Project RoundTrip(string text)
    {
        return Model.Reopen(Model.Open(text));
    }

    [Fact]
    public void RecordsComeBackAsTheyWereRead()
    {
        var model = Model.Base
            .Replace("[SUBCATCHMENTS]", "RG2 INTENSITY 0:05 1.0 FILE \"rain1.dat\" RG2 MM\n\n[SUBCATCHMENTS]")
            .Replace("S1 76.2 3.3 4 7 0", "S1 76.2 3.3 4 7 0\nS2 100 0.5 0.26666667 GREEN_AMPT");
        var project = RoundTrip(model + Extra);

        var treatments = project.Treatments;
        Assert.Equal("R = 0.5", treatments["J1"].Collection[0].Fun);
        Assert.Equal("C = TSS * 0.8", treatments["J2"].Collection[0].Fun);
        Assert.Equal("rain1.dat", project.RainGages["RG2"].File);
        Assert.Equal("RG2", project.RainGages["RG2"].StaID);
        Assert.Equal(60, project.Subareas["S2"].PctRouted);
        Assert.Equal(2.5, project.Patterns["WE1"].Weekend.PM11);
        Assert.Equal(2, project.Inlets["IN1"].Type);
        Assert.Equal(2, project.Inlets["IN1"].GrateInlet.Length);
        Assert.Equal(0.15, project.Inlets["IN1"].CurbOpeningInlet.Height);
        Assert.Equal(0.0283168, project.Inflows["J1"].Collection[0].SFactor);
        Assert.Equal(0.01, project.Inflows["J1"].Collection[0].BaseLine);
        Assert.Equal("GREEN_AMPT", project.Infiltrations["S2"].InfilMode);
        Assert.Equal(0.26666667, project.Infiltrations["S2"].InitDefic);
        Assert.Equal("HORTON", project.Infiltrations["S1"].InfilMode);
    }

    [Fact]
    public void NewObjectsTakeFractionalValues()
    {
        var infiltration = new Infiltration("CURVE_NUMBER") { CurveNum = 75.5 };
        var pavement = new APavement { Perm = 12.5 };

        Assert.Equal(75.5, infiltration.CurveNum);
        Assert.Equal(12.5, pavement.Perm);
    }
}
