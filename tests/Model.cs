using System;
using System.IO;
using Pridetro.SWMM.SwmmObjects;

/// <summary>
/// Writes the tests' models into folders of their own and opens them with Project, as a caller does.
/// </summary>
internal static class Model
{
    /// <summary>
    /// A small metric model: S2 has no infiltration record, so validation adds one.
    /// </summary>
    public const string Base = @"[TITLE]
Test site

[OPTIONS]
FLOW_UNITS CMS
INFILTRATION HORTON
FLOW_ROUTING DYNWAVE
LINK_OFFSETS DEPTH

[RAINGAGES]
RG1 INTENSITY 0:05 1.0 TIMESERIES TS1

[SUBCATCHMENTS]
S1 RG1 J1 2 50 100 0.5 0
S2 RG1 S1 3 40 120 0.5 0

[SUBAREAS]
S1 0.01 0.1 1.5 5 25 OUTLET
S2 0.01 0.1 1.5 5 25 PERVIOUS 60

[INFILTRATION]
S1 76.2 3.3 4 7 0

[JUNCTIONS]
J1 10 3 0 0 0
J2 9 3 0 0 0

[OUTFALLS]
O1 8 FREE NO

[CONDUITS]
C1 J1 J2 100 0.013 0 0 0 0
C2 J2 O1 100 0.013 0 0 0 0

[XSECTIONS]
C1 CIRCULAR 0.5 0 0 0 1
C2 CIRCULAR 0.5 0 0 0 1

[POLLUTANTS]
TSS MG/L 0 0 0 0 NO * 0 0 0

[LANDUSES]
Residential 0 0 0
Commercial 0 0 0

[COVERAGES]
S1 Residential 100

[BUILDUP]
Residential TSS POW 50 1 0.5 AREA

[WASHOFF]
Residential TSS EXP 0.1 1 0 0

[TIMESERIES]
TS1 0:00 0
TS1 1:00 10

[COORDINATES]
J1 0 0
J2 100 0
O1 200 0

[POLYGONS]
S1 0 10
S1 50 10
S1 50 60
S2 100 10
S2 150 10
S2 150 60
";

    public static string NewFolder()
    {
        var dir = Path.Combine(Path.GetTempPath(), "pridetro-tests", Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return dir;
    }

    public static string Write(string text)
    {
        var path = Path.Combine(NewFolder(), "model.inp");
        File.WriteAllText(path, text);
        return path;
    }

    public static Project Open(string text = Base)
    {
        return OpenFile(Write(text));
    }

    public static Project OpenFile(string path)
    {
        var project = new Project();
        project.Open(path);
        return project;
    }

    /// <summary>
    /// Writes a copy with SaveAs and returns its text.
    /// </summary>
    public static string Saved(Project project)
    {
        var path = Path.Combine(NewFolder(), "copy.inp");
        project.SaveAs(path, true);
        return File.ReadAllText(path);
    }

    /// <summary>
    /// Writes a copy with SaveAs and opens it again.
    /// </summary>
    public static Project Reopen(Project project)
    {
        return Open(Saved(project));
    }
}
