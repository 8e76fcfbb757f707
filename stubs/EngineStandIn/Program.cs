// Stand-in for the simulation engine (see ResultsFile.cs): writes a results file for a model.
using System;
using Pridetro.SWMM.SwmmObjects;

namespace EngineStandIn
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: EngineStandIn.exe MODEL.inp RESULTS.out");
                return 2;
            }
            var project = new Project();
            project.Open(args[0]);
            ResultsFile.Write(project, args[1]);
            Console.WriteLine("wrote " + args[1]);
            return 0;
        }
    }
}
