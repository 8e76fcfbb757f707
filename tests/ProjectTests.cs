/*
 * These tests drive Project as a caller does, one behaviour per test. They cover opening and
 * validation, when Save writes, the Edited event, and the shared name sets. They also check that
 * node renames and removals cascade, that adding a pollutant and changing the infiltration option
 * spread to other records, and that properties can be edited by name. Each test opens its own copy
 * of Model.Base, so edits do not leak between tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Pridetro.SWMM.SwmmObjects;
using Xunit;

/// <summary>
/// One test a job of the model library, through Project as a caller uses it.
/// </summary>
public class ProjectTests
{
    [Fact]
    public void OpenReadsModelFillsDefaultsAndRejectsInvalidModels()
    {
        var project = Model.Open();

        // The name is the file name, model.inp, without its extension. The lookup with "s1" shows
        // that keys ignore case.
        Assert.Equal("model", project.Name);
        Assert.Equal(2, project.Subcatchments.Count);
        Assert.Equal(2, project.Junctions.Count);
        Assert.Equal(2, project.Conduits.Count);
        Assert.Equal("J1", project.Subcatchments["s1"].Outlet);
        // Base has no INFILTRATION line for S2, so Open must add one using the HORTON option, and
        // still report the project as unedited.
        Assert.NotNull(project.Subareas["S2"]);
        Assert.Equal("HORTON", project.Infiltrations["S2"].InfilMode);
        Assert.False(project.HasEdited);

        // The outfall's coordinate line is removed for both line endings; Open must then fail with
        // a message that names Outfall O1.
        var noCoordinate = Model.Base.Replace("O1 200 0\r\n", "").Replace("O1 200 0\n", "");
        Assert.Contains("Outfall O1", Assert.ThrowsAny<Exception>(() => Model.Open(noCoordinate)).Message);
        var cfs = Model.Base.Replace("FLOW_UNITS CMS", "FLOW_UNITS CFS");
        Assert.Contains("metric", Assert.ThrowsAny<Exception>(() => Model.Open(cfs)).Message);
    }

    [Fact]
    public void SaveWritesOnlyWhenEditedAndSaveAsRoundTrips()
    {
        var path = Model.Write(Model.Base);
        var project = Model.OpenFile(path);
        // The file is deleted before an unedited Save, so its absence afterwards shows that Save
        // wrote nothing.
        File.Delete(path);
        project.Save();
        Assert.False(File.Exists(path));

        project.Junctions["J2"].InvertElev = 8.5;
        project.Save();
        Assert.Equal(8.5, Model.OpenFile(path).Junctions["J2"].InvertElev);

        // Saving a reopened copy must give the same text again. Neither Save nor SaveAs changes
        // Path, which is the folder, or Name.
        var copy = Model.Saved(project);
        Assert.Equal(copy, Model.Saved(Model.Open(copy)));
        Assert.Equal(Path.GetDirectoryName(path), project.Path);
        Assert.Equal("model", project.Name);
    }

    [Fact]
    public void EditRaisesEditedAndSaveClearsIt()
    {
        var project = Model.Open();
        var raised = 0;
        project.Edited += (sender, e) => raised++;

        // S1's area in Base is already 2, so assigning 2 raises nothing, and the change to 4
        // raises Edited once.
        project.Subcatchments["S1"].Area = 2;
        Assert.Equal(0, raised);
        project.Subcatchments["S1"].Area = 4;
        Assert.Equal(1, raised);
        Assert.True(project.HasEdited);

        project.Save();
        Assert.False(project.HasEdited);
    }

    [Fact]
    public void NodesAndSubcatchmentsShareOneNameSetAndLinksAnother()
    {
        var project = Model.Open();

        // "s1" clashes with subcatchment S1, ignoring case, because nodes and subcatchments share
        // one name set. A conduit named J1 is allowed because links use another set, so the next
        // free names are J3 and C3.
        Assert.ThrowsAny<ArgumentException>(() => project.Junctions.Add(new Junction { Name = "s1" }));
        project.Conduits.Add(new Conduit { Name = "J1", FromNode = "J1", ToNode = "J2" });
        Assert.Equal("J3", project.NameControl_1.Create("J"));
        Assert.Equal("C3", project.NameControl_2.Create("C"));
    }

    [Fact]
    public void RenamingNodeUpdatesConduitsCoordinatesAndOutlets()
    {
        var project = Model.Open();

        // One node rename must reach the conduit's FromNode, the coordinate key, S1's outlet and
        // the shared name set.
        project.Junctions["J1"].Name = "N1";

        Assert.Equal("N1", project.Conduits["C1"].FromNode);
        Assert.NotNull(project.Coordinates["N1"]);
        Assert.Null(project.Coordinates["J1"]);
        Assert.Equal("N1", project.Subcatchments["S1"].Outlet);
        Assert.True(project.NameControl_1.Contain("N1"));
        Assert.False(project.NameControl_1.Contain("J1"));
    }

    [Fact]
    public void RemovingNodesRemovesTheirConduitsAndCoordinates()
    {
        var project = Model.Open();
        // Only C1 touches J1, so C2 stays. Removing J1 and J2 removes both conduits but keeps O1's
        // coordinates.
        Assert.True(project.Junctions.Remove("J1"));
        Assert.Null(project.Conduits["C1"]);
        Assert.Null(project.Coordinates["J1"]);
        Assert.NotNull(project.Conduits["C2"]);

        project = Model.Open();
        Assert.True(project.Junctions.Remove(new List<string> { "J1", "J2" }));
        Assert.Equal(0, project.Conduits.Count);
        Assert.Null(project.Coordinates["J2"]);
        Assert.NotNull(project.Coordinates["O1"]);

        project = Model.Open();
        // The key "j2" matches J2, and both conduits touch J2, so none remain.
        Assert.True(project.Junctions.Remove(new List<string> { "j2" }));
        Assert.Equal("J1", Assert.Single(project.Junctions).Name);
        Assert.Equal(0, project.Conduits.Count);
    }

    [Fact]
    public void AddingPollutantGivesEveryLanduseBuildupAndWashoff()
    {
        var project = Model.Open();

        // The new pollutant gets one buildup and one washoff in each land use, including
        // Commercial, which had none, so Residential ends with 2 buildups.
        project.Pollutants.Add(new Pollutant { Name = "NH4" });

        foreach (var landuse in new[] { "Residential", "Commercial" })
        {
            Assert.Single(project.Buildups[landuse].Collection.FindAll(b => b.Pollutant == "NH4"));
            Assert.Single(project.Washoffs[landuse].Collection.FindAll(w => w.Pollutant == "NH4"));
        }
        Assert.Equal(2, project.Buildups["Residential"].Collection.Count);
    }

    [Fact]
    public void SettingInfilConvertsEveryRecordAndTheSavedFile()
    {
        var project = Model.Open();

        // Changing the option converts each infiltration record to the new mode, in memory and in
        // the saved file.
        project.Options.Infil = "GREEN_AMPT";

        Assert.All(project.Infiltrations, i => Assert.Equal("GREEN_AMPT", i.InfilMode));
        var reopened = Model.Reopen(project);
        Assert.Equal("GREEN_AMPT", reopened.Options.Infil);
        Assert.Equal(3.5, reopened.Infiltrations["S1"].Suction);
        Assert.Equal("GREEN_AMPT", reopened.Infiltrations["S2"].InfilMode);
    }

    [Fact]
    public void PropertyValuesAreEditedByName()
    {
        var project = Model.Open();
        var subcatchment = project.Subcatchments["S1"];

        // Values are read and set by property name, and the string "2.5" is parsed into Area. An
        // unknown name returns false instead of throwing, and successful sets mark the project
        // edited.
        Assert.Equal(2.0, subcatchment.GetPropertyValue("Area"));
        Assert.True(subcatchment.SetPropertyValue("Area", "2.5"));
        Assert.Equal(2.5, subcatchment.Area);
        Assert.True(subcatchment.SetPropertyValue("Outlet", "J2"));
        Assert.Equal("J2", subcatchment.Outlet);
        Assert.False(subcatchment.SetPropertyValue("NoSuchProperty", 1));
        Assert.True(project.HasEdited);
    }
}
