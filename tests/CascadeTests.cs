/*
 * These tests check that renaming or removing an object through the Project's keyed collections
 * reaches the records that name it: subcatchment rain gages, loadings, groundwater, inflows,
 * dry-weather flows, buildup and washoff, LID removals and co-pollutants. Each test opens a fresh
 * model, which is Model.Base plus Extra, through Model. It edits the model and then reads the
 * dependent records back, sometimes after a SaveAs and a reopen.
 */
using Pridetro.SWMM.SwmmObjects;
using Xunit;

/// <summary>
/// Renames and removals through the Project's collections, then the records that name the object.
/// </summary>
public class CascadeTests
{
    /// <summary>
    /// Each of these sections names S1, J1, J2, TS1, DP1, RG1 or A1, so a rename or removal of
    /// those objects has records it must reach.
    /// </summary>
    private const string Extra = @"
[AQUIFERS]
A1 0.5 0.15 0.3 0.1 12 15 0.35 14 0.002 0 3.5 0.25

[GROUNDWATER]
S1 A1 J1 6 0.1 1 0 0 0 0

[LOADINGS]
S1 TSS 2.5

[PATTERNS]
DP1 DAILY 1 1 1 1 1 1 1

[INFLOWS]
J1 FLOW ""TS1"" FLOW 1.0 1.0 0.5 ""DP1""

[DWF]
J2 FLOW 0.1 ""DP1""

[HYDROGRAPHS]
UH1 RG1
UH1 ALL Short 0.1 1 2 0 0 0
UH1 ALL Medium 0.1 3 2 0 0 0
UH1 ALL Long 0.1 6 2 0 0 0
";

    private static Project Open() => Model.Open(Model.Base + Extra);

    [Fact]
    public void RainGageSubcatchmentAndAquiferChangesReachTheirRecords()
    {
        var project = Open();
        // Both subcatchments name RG1. After the rename, S1 must show RG2, and after the removal,
        // S2's gage falls back to "*".
        project.RainGages["RG1"].Name = "RG2";
        Assert.Equal("RG2", project.Subcatchments["S1"].RainGage);
        project.RainGages.Remove("RG2");
        Assert.Equal("*", project.Subcatchments["S2"].RainGage);

        // Loads are keyed by subcatchment name, so the rename moves the entry to S9. Removing S9
        // leaves a count of 0 because S1 had the only LOADINGS line.
        project.Subcatchments["S1"].Name = "S9";
        Assert.NotNull(project.Loads["S9"]);
        Assert.Null(project.Loads["S1"]);
        project.Subcatchments.Remove("S9");
        Assert.Equal(0, project.Loads.Count);

        // The model is reopened because S1 is gone; the list overload of Remove must cascade the
        // same way as the single-name one.
        project = Open();
        project.Subcatchments.Remove(new System.Collections.Generic.List<string> { "S1" });
        Assert.Equal(0, project.Loads.Count);

        // The only GROUNDWATER record uses aquifer A1, so removing A1 leaves none.
        Assert.True(project.Aquifers.Remove("A1"));
        Assert.Equal(0, project.GroundWaters.Count);
    }

    [Fact]
    public void PolygonPointEditsAreSaved()
    {
        var path = Model.Write(Model.Base);
        var project = Model.OpenFile(path);

        // Collection[1] is S1's second vertex, at (50, 10). A change to one point must set
        // HasEdited, because Save writes only an edited project.
        project.Polygons["S1"].Collection[1].X = 55;
        Assert.True(project.HasEdited);
        project.Save();
        project.Polygons["S2"].Collection.Add(new Point(120, 80));
        Assert.True(project.HasEdited);
        project.Save();

        var reopened = Model.OpenFile(path);
        Assert.Equal(55, reopened.Polygons["S1"].Collection[1].X);
        Assert.Equal(80, reopened.Polygons["S2"].Collection[4].Y);
    }

    [Fact]
    public void RenamesReachTheCollectionsOwnNameControl()
    {
        var project = Open();
        // The rename frees TSS in the pollutants' own name set, so a new TSS can be added without
        // a clash, and SS can then be removed.
        project.Pollutants["TSS"].Name = "SS";
        project.Pollutants.Add(new Pollutant { Name = "TSS" });
        Assert.True(project.Pollutants.Remove("SS"));
        Assert.Null(project.Pollutants["SS"]);

        // Buildup and washoff entries are keyed by land use, so removing Urban must drop both.
        project.Landuses["Residential"].Name = "Urban";
        Assert.True(project.Landuses.Remove("Urban"));
        Assert.Null(project.Buildups["Urban"]);
        Assert.Null(project.Washoffs["Urban"]);

        // Renaming TS1 frees it, so Create("TS") offers TS1 again. Create does not reserve the
        // name, so Contain still reports it as free.
        project.TimeSeries["TS1"].Name = "TS2";
        Assert.Equal("TS1", project.TimeSeries.NameControl.Create("TS"));
        Assert.False(project.TimeSeries.NameControl.Contain("TS1"));
    }

    [Fact]
    public void HydrographMonthReachesItsResponses()
    {
        var project = Open();

        // The month must also be written into the response lines, so after a reopen the long
        // response text contains JUL.
        project.Hydrographs["UH1"].Month = "JUL";

        var reopened = Model.Reopen(project);
        Assert.Equal("JUL", reopened.Hydrographs["UH1"].Month);
        Assert.Contains("JUL", reopened.Hydrographs["UH1"].LongResponse.ToString());
    }

    [Fact]
    public void InflowAndDwfFollowTheirTimeSeriesAndPatterns()
    {
        var project = Open();
        // The inflow's time series and pattern, and the DWF's Pattern_1, follow the renames. The
        // saved text keeps the new names in quotes.
        project.TimeSeries["TS1"].Name = "TS2";
        project.Patterns["DP1"].Name = "DP2";
        Assert.Equal("TS2", project.Inflows["J1"].Collection[0].TimeSerie);
        Assert.Equal("DP2", project.Inflows["J1"].Collection[0].Pattern);
        Assert.Equal("DP2", project.Dwfs["J2"].Collection[0].Pattern_1);
        var saved = Model.Saved(project);
        Assert.Contains("\"TS2\"", saved);
        Assert.Contains("\"DP2\"", saved);

        // Removal blanks the references to "" but keeps the records: the baselines 0.5 and 0.1
        // from Extra survive a reopen.
        project.TimeSeries.Remove("TS2");
        project.Patterns.Remove("DP2");
        Assert.Equal("", project.Inflows["J1"].Collection[0].TimeSerie);
        Assert.Equal("", project.Inflows["J1"].Collection[0].Pattern);
        Assert.Equal("", project.Dwfs["J2"].Collection[0].Pattern_1);
        var reopened = Model.Reopen(project);
        Assert.Equal(0.5, reopened.Inflows["J1"].Collection[0].BaseLine);
        Assert.Equal(0.1, reopened.Dwfs["J2"].Collection[0].Baseline);
    }

    [Fact]
    public void RemovingPollutantUpdatesLidRemovalsAndCoPollutants()
    {
        // Inserts an NH4 line at the end of POLLUTANTS, with TSS as its co-pollutant at a fraction
        // of 0.2.
        var project = Model.Open(Model.Base.Replace("[LANDUSES]", "NH4 MG/L 0 0 0 0 NO TSS 0.2 0 0\n\n[LANDUSES]"));
        var lid = new LidCtl { Name = "BC1" };
        project.LidCtls.Add(lid);
        lid.Collection.Add(new ARemoval { Pollutant = "TSS", Percent = 50 });
        lid.Collection.Add(new ARemoval { Pollutant = "NH4", Percent = 20 });

        // Removing TSS drops its LID removal and resets NH4's co-pollutant to "*", while the
        // fraction 0.2 is kept through a save.
        Assert.True(project.Pollutants.Remove("TSS"));

        Assert.Null(project.Pollutants["TSS"]);
        Assert.Equal("NH4", Assert.Single(lid.Collection).Pollutant);
        Assert.Equal("*", project.Pollutants["NH4"].CoPollut);
        Assert.Equal(0.2, Model.Reopen(project).Pollutants["NH4"].CoFrac);
    }
}
