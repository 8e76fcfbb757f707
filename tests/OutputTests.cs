/*
 * These tests run the results reader against files that ResultsFile.Write produces for the tests'
 * model: two subcatchments, nodes J1, J2 and O1, links C1 and C2, and one pollutant. The expected
 * values come from ResultsFile.Value, so each read can be compared with the exact number written
 * for that object, variable and period. The tests check the header counts and error codes of Open,
 * then lookups by index and by name.
 */
using System;
using System.IO;
using EngineStandIn;
using Pridetro.SWMM.Output;
using Xunit;

/// <summary>
/// The results reader on files written by the engine stand-in's writer for the tests' model.
/// </summary>
public class OutputTests
{
    private static readonly DateTime Start = new DateTime(2020, 1, 1);

    /// <summary>
    /// Every file written here uses a 900-second report step and, unless told otherwise, 4 periods
    /// starting at Start.
    /// </summary>
    private static string WriteResults(int periods = 4)
    {
        var path = Path.Combine(Model.NewFolder(), "model.out");
        ResultsFile.Write(Model.Open(), path, Start, 900, periods);
        return path;
    }

    [Fact]
    public void OpenReadsCountsStartDateAndReportStep()
    {
        var output = new Output();
        Assert.Equal(0, output.Open(WriteResults()));
        Assert.Equal(4, output.NPeriods);
        // The flow unit code is the position of CMS in the writer's list CFS, GPM, MGD, CMS, LPS,
        // MLD, which is 3.
        Assert.Equal(3, output.NFlowUnits);
        Assert.Equal(2, output.NSubcatch);
        Assert.Equal(3, output.NNode);
        Assert.Equal(2, output.NLink);
        Assert.Equal(1, output.NPollut);
        Assert.Equal(Start.ToOADate(), output.StartDate);
        Assert.Equal(900, output.ReportStep);
        output.Close();

        var shortFile = Path.Combine(Model.NewFolder(), "short.out");
        // Open is expected to return 1 for this 52-byte file and for a file with no periods, and 2
        // for a file with a broken name record.
        File.WriteAllBytes(shortFile, new byte[13 * 4]);
        Assert.Equal(1, new Output().Open(shortFile));

        var noPeriods = WriteResults(0);
        Assert.Equal(1, new Output().Open(noPeriods));

        var badName = WriteResults();
        var bytes = File.ReadAllBytes(badName);
        // Byte 28 comes right after the seven opening int32 records (magic number, version, flow
        // unit and four counts). Writing there turns the first name's length into 1000000.
        BitConverter.GetBytes(1000000).CopyTo(bytes, 7 * 4);
        File.WriteAllBytes(badName, bytes);
        Assert.Equal(2, new Output().Open(badName));
    }

    [Fact]
    public void GetResultByIndexReturnsTheStoredValue()
    {
        var output = new Output();
        output.Open(WriteResults());
        float value = 0;

        // A return of 1 means success. Each Value encodes type, period, index and variable in
        // separate digits, so a wrong index or period gives a different number. For example, index
        // 1 and period 2 contribute 100 and 20000.
        Assert.Equal(1, output.GetResultByIndex((long)ObjType.Subcatchment, 1, (long)SubcatchParam.Runoff, 2, ref value));
        Assert.Equal(ResultsFile.Value(ObjType.Subcatchment, 1, (int)SubcatchParam.Runoff, 2), value);
        output.GetResultByIndex((long)ObjType.Node, 2, (long)NodeParam.FirstPollutant, 4, ref value);
        Assert.Equal(ResultsFile.Value(ObjType.Node, 2, (int)NodeParam.FirstPollutant, 4), value);
        output.GetResultByIndex((long)ObjType.Link, 0, (long)LinkParam.Capacity, 1, ref value);
        Assert.Equal(ResultsFile.Value(ObjType.Link, 0, (int)LinkParam.Capacity, 1), value);
        output.GetResultByIndex((long)ObjType.System, 0, (long)SystemParam.PET, 3, ref value);
        Assert.Equal(ResultsFile.Value(ObjType.System, 0, (int)SystemParam.PET, 3), value);
        output.Close();
    }

    [Fact]
    public void GetResultByNameFindsTheObject()
    {
        var output = new Output();
        output.Open(WriteResults());
        float value = 0;

        // The writer puts junctions before outfalls, so O1 is node index 2 and C2 is link index 1.
        // S9 is not in the file, so the lookup returns -1.
        Assert.Equal(1, output.GetResultByName((long)ObjType.Node, "O1", (long)NodeParam.Depth, 3, ref value));
        Assert.Equal(ResultsFile.Value(ObjType.Node, 2, (int)NodeParam.Depth, 3), value);
        output.GetResultByName((long)ObjType.Link, "C2", (long)LinkParam.Flow, 4, ref value);
        Assert.Equal(ResultsFile.Value(ObjType.Link, 1, (int)LinkParam.Flow, 4), value);
        Assert.Equal(-1, output.GetResultByName((long)ObjType.Subcatchment, "S9", 0, 1, ref value));
        output.Close();

        // Removing J1 shifts O1 to index 1, so lookup by name must use the names read from each
        // file, not fixed positions.
        var project = Model.Open();
        project.Junctions.Remove("J1");
        var path = Path.Combine(Model.NewFolder(), "fewer.out");
        ResultsFile.Write(project, path, Start, 900, 2);
        output.Open(path);
        output.GetResultByName((long)ObjType.Node, "O1", (long)NodeParam.Depth, 2, ref value);
        Assert.Equal(ResultsFile.Value(ObjType.Node, 1, (int)NodeParam.Depth, 2), value);
        output.Close();
    }
}
