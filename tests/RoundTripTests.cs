/*
 * These tests check that records written with SaveAs and opened again mean what was read. They
 * cover optional fields, quoted names, expressions, multi-line patterns and inlets, and file-based
 * rain gages. They also check that numbers keep dot decimals and that dates keep their slash
 * format when the thread uses a culture with comma decimals. The last test checks that new objects
 * keep fractional values set in code.
 */
using System.Globalization;
using System.Threading;
using Pridetro.SWMM.SwmmObjects;
using Xunit;

/// <summary>
/// Records written with SaveAs and opened again mean the same as the model that was read.
/// </summary>
public class RoundTripTests
{
    /// <summary>
    /// Each section holds a layout that is easy to lose on a save: expressions with spaces, a
    /// 24-value pattern over four lines, two-line inlets, a weir with a coefficient curve, and a
    /// transect with modifiers.
    /// </summary>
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
IN2 CURB 1 0.1

[CURVES]
WC1 Weir 0 3.2
WC1 Weir 1 3.3

[WEIRS]
W1 J1 J2 ROADWAY 0 3.33 NO 0 0 YES 10 PAVED
W2 J1 J2 ROADWAY 0 3.33 NO 0 0 YES 10 GRAVEL WC1

[XSECTIONS]
W1 RECT_OPEN 1 2 0 0
W2 RECT_OPEN 1 2 0 0

[TRANSECTS]
NC 0.02 0.02 0.03
X1 T1 3 0 10 0 0 1.5 2 0.5
GR 5 0 0 5 5 10

[REPORT]
SUBCATCHMENTS NONE
NODES J1 J2

[INFLOWS]
J1 FLOW ""TS1"" FLOW 1.0 0.0283168 0.01
";

    [Fact]
    public void RecordsComeBackAsTheyWereRead()
    {
        // Adds a file-based gage RG2 to RAINGAGES, and an S2 infiltration line that names
        // GREEN_AMPT while the option stays HORTON.
        var model = Model.Base
            .Replace("[SUBCATCHMENTS]", "RG2 INTENSITY 0:05 1.0 FILE \"rain1.dat\" RG2 MM\n\n[SUBCATCHMENTS]")
            .Replace("S1 76.2 3.3 4 7 0", "S1 76.2 3.3 4 7 0\nS2 100 0.5 0.26666667 GREEN_AMPT");
        var project = Model.Open(model + Extra);
        // Road surfaces are cleared before the reopen, so the test expects "" to come back.
        project.Weirs["W1"].RoadSurf = "";
        project.Weirs["W2"].RoadSurf = "";
        project = Model.Reopen(project);

        var treatments = project.Treatments;
        // Treatment expressions containing spaces and '=' must come back whole.
        Assert.Equal("R = 0.5", treatments["J1"].Collection[0].Fun);
        Assert.Equal("C = TSS * 0.8", treatments["J2"].Collection[0].Fun);
        Assert.Equal("rain1.dat", project.RainGages["RG2"].File);
        Assert.Equal("RG2", project.RainGages["RG2"].StaID);
        Assert.Equal(60, project.Subareas["S2"].PctRouted);
        // The WEEKEND pattern's 24 values span four lines, and its last value, 2.5, is PM11.
        Assert.Equal(2.5, project.Patterns["WE1"].Weekend.PM11);
        Assert.Equal(2, project.Inlets["IN1"].Type);
        Assert.Equal(2, project.Inlets["IN1"].GrateInlet.Length);
        Assert.Equal(0.15, project.Inlets["IN1"].CurbOpeningInlet.Height);
        // The scale factor keeps all its digits through the save.
        Assert.Equal(0.0283168, project.Inflows["J1"].Collection[0].SFactor);
        Assert.Equal(0.01, project.Inflows["J1"].Collection[0].BaseLine);
        Assert.Equal("GREEN_AMPT", project.Infiltrations["S2"].InfilMode);
        Assert.Equal(0.26666667, project.Infiltrations["S2"].InitDefic);
        Assert.Equal("HORTON", project.Infiltrations["S1"].InfilMode);
        // IN2's curb line has no throat angle, and VERTICAL is expected after the reopen.
        Assert.Equal("VERTICAL", project.Inlets["IN2"].CurbOpeningInlet.ThroatAngle);
        Assert.Equal(2, project.Curves["WC1"].Collection.Count);
        Assert.Equal("", project.Weirs["W1"].RoadSurf);
        Assert.Equal("WC1", project.Weirs["W2"].CoefCurve);
        // These are the X1 line's last three numbers: 1.5, 2 and 0.5.
        Assert.Equal(new[] { 1.5, 2, 0.5 }, new[] { project.Transects["T1"].Meander, project.Transects["T1"].StationMod, project.Transects["T1"].ElevMod });

        // SUBCATCHMENTS NONE must give an empty list. Assigning Lines back to itself must leave
        // the two listed nodes and the empty subcatchment list unchanged.
        var report = (Report)project.Report;
        Assert.Empty(report.SubcatchList);
        report.Lines = report.Lines;
        Assert.Equal(2, report.NodeList.Count);
        Assert.Empty(report.SubcatchList);
    }

    [Fact]
    public void FilesKeepDotDecimalsAndSlashDatesUnderACommaCulture()
    {
        var culture = Thread.CurrentThread.CurrentCulture;
        // German formatting uses comma decimals. The finally block restores the thread's culture
        // for later tests.
        Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
        try
        {
            var project = Model.Open(Model.Base.Replace("LINK_OFFSETS DEPTH", "LINK_OFFSETS DEPTH\nMIN_SURFAREA 1.5") + @"
[EVAPORATION]
CONSTANT 0.5

[TEMPERATURE]
WINDSPEED MONTHLY 1 1 1 1 1 1 1 1 1 1 1 2.5

[HYDROGRAPHS]
UH1 RG1
UH1 ALL Short 0.1 1 2 0 0 0

[RDII]
J1 UH1 0.25

[LID_CONTROLS]
BC1 BC
BC1 SOIL 12 0.5 0.2 0.1 0.5 10 3.5
");
            // Each of these values is read from a dot-decimal field while the comma culture is
            // active.
            Assert.Equal(1.5, project.Options.MinSurArea);
            Assert.Equal(0.01, project.Subareas["S1"].NImperv);
            Assert.Equal(0.5, project.Evapor.Constant);
            Assert.Equal(2.5, project.Temper.MonthAvg.Dec);
            Assert.Equal(0.25, project.Rdiis["J1"].SewerArea);
            Assert.Equal(0.1, project.Hydrographs["UH1"].ShortResponse.R);
            Assert.Equal(0.5, project.LidCtls["BC1"].Soil.Conduct);

            // The saved text must contain no commas, must write START_DATE as two digits, two
            // digits and four digits separated by slashes, and must keep 0.25.
            var saved = Model.Saved(project);
            Assert.DoesNotContain(",", saved);
            Assert.Matches(@"START_DATE +\d\d/\d\d/\d{4}", saved);
            Assert.Contains("0.25", saved);
        }
        finally
        {
            Thread.CurrentThread.CurrentCulture = culture;
        }
    }

    [Fact]
    public void NewObjectsTakeFractionalValues()
    {
        // Objects built in code, not read from a file, must also keep fractional values.
        var infiltration = new Infiltration("CURVE_NUMBER") { CurveNum = 75.5 };
        var pavement = new APavement { Perm = 12.5 };

        Assert.Equal(75.5, infiltration.CurveNum);
        Assert.Equal(12.5, pavement.Perm);
    }
}
