// Opens a model, renames a junction, saves a copy, then reads node results from a results file.
using System;
using System.Collections.Generic;
using Pridetro.SWMM.Output;
using Pridetro.SWMM.SwmmObjects;

internal static class Program
{
    private static int Main(string[] args)
    {
        // Return codes are 2 for a wrong argument count, 1 for a results file that cannot be
        // opened, and 0 otherwise.
        if (args.Length != 3)
        {
            Console.Error.WriteLine("usage: Example.exe MODEL.inp RESULTS.out COPY.inp");
            return 2;
        }

        var project = new Project();
        project.Open(args[0]);
        Console.WriteLine("{0}: {1} subcatchments, {2} junctions, {3} outfalls, {4} conduits, {5} pollutants",
            project.Name, project.Subcatchments.Count, project.Junctions.Count, project.Outfalls.Count,
            project.Conduits.Count, project.Pollutants.Count);

        // The names are gathered before the rename below, so this list keeps the first junction's
        // old name for the results lookup.
        var nodeNames = new List<string>();
        foreach (var node in project.Junctions) nodeNames.Add(node.Name);
        foreach (var node in project.Outfalls) nodeNames.Add(node.Name);

        var junction = project.Junctions[0];
        var oldName = junction.Name;
        // Create returns a name not yet used in the set that nodes and subcatchments share, which
        // is J3 for a model with J1 and J2. The loop can match on the new name because a rename
        // also rewrites the conduits' end nodes.
        junction.Name = project.NameControl_1.Create("J");
        foreach (var conduit in project.Conduits)
            if (conduit.FromNode == junction.Name || conduit.ToNode == junction.Name)
                Console.WriteLine("renamed {0} to {1}: conduit {2} runs {3} -> {4}", oldName, junction.Name,
                    conduit.Name, conduit.FromNode, conduit.ToNode);
        project.SaveAs(args[2], true);
        Console.WriteLine("saved a copy as " + args[2]);

        var output = new Output();
        // Open returns 0 on success, and the tests expect 1 or 2 for files it cannot read.
        if (output.Open(args[1]) != 0)
        {
            Console.Error.WriteLine("cannot read results file " + args[1]);
            return 1;
        }
        // StartDate is an OLE Automation date, which is why FromOADate converts it, and ReportStep
        // is in seconds.
        Console.WriteLine("results: {0} periods from {1} every {2} s", output.NPeriods,
            DateTime.FromOADate(output.StartDate), output.ReportStep);
        foreach (var name in nodeNames)
        {
            float depth = 0;
            // Periods count from 1, so NPeriods selects the last one. Depth is reset to 0 for each
            // name before the call fills it.
            output.GetResultByName((long)ObjType.Node, name, (long)NodeParam.Depth, output.NPeriods, ref depth);
            Console.WriteLine("node {0}: depth {1} at the last period", name, depth);
        }
        output.Close();
        return 0;
    }
}
