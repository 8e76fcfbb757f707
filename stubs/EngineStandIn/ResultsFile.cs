// Stand-in for the simulation engine, a host program that is not rebuilt here. It runs no
// simulation: it writes a results file in the layout that Pridetro.SWMM.Output reads, for the
// names of a model read with Project, with values made from period, object and variable.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Pridetro.SWMM.Output;
using Pridetro.SWMM.SwmmObjects;

namespace EngineStandIn
{
    public static class ResultsFile
    {
        public const int MagicNumber = 516114522;
        public const int Version = 51000;
        private static readonly string[] FlowUnits = { "CFS", "GPM", "MGD", "CMS", "LPS", "MLD" };
        private static readonly string[] ConcUnits = { "MG/L", "UG/L", "#/L" };

        /// <summary>
        /// The value stored for one variable of one object at one period (from 1): each part keeps
        /// its own digits while the index and variable stay under 100 and the period under 100.
        /// </summary>
        public static float Value(ObjType type, int index, int variable, int period)
        {
            return (int)type * 1000000 + period * 10000 + index * 100 + variable;
        }

        /// <summary>
        /// Writes the results of the model's report period, from the report start to the end date,
        /// one period a report step.
        /// </summary>
        public static void Write(Project project, string path)
        {
            var options = project.Options;
            var start = DateTime.Parse(options.ReportStartDate + " " + options.ReportStartTime, CultureInfo.InvariantCulture);
            var end = DateTime.Parse(options.EndDate + " " + options.EndTime, CultureInfo.InvariantCulture);
            var step = (int)TimeSpan.Parse(options.ReportStep, CultureInfo.InvariantCulture).TotalSeconds;
            Write(project, path, start, step, (int)((end - start).TotalSeconds / step));
        }

        public static void Write(Project project, string path, DateTime start, int reportStep, int periods)
        {
            var subcatchments = project.Subcatchments.ToList();
            var nodes = new List<Node>();
            nodes.AddRange(project.Junctions);
            nodes.AddRange(project.Outfalls);
            nodes.AddRange(project.Dividers);
            nodes.AddRange(project.Storages);
            var links = new List<Link>();
            links.AddRange(project.Conduits);
            links.AddRange(project.Pumps);
            links.AddRange(project.Orifices);
            links.AddRange(project.Weirs);
            links.AddRange(project.Outlets);
            var pollutants = project.Pollutants.ToList();
            var gbk = Encoding.GetEncoding("GBK");

            using (var writer = new BinaryWriter(File.Create(path)))
            {
                // Opening records.
                writer.Write(MagicNumber);
                writer.Write(Version);
                writer.Write(Array.IndexOf(FlowUnits, project.Options.FlowUnit));
                writer.Write(subcatchments.Count);
                writer.Write(nodes.Count);
                writer.Write(links.Count);
                writer.Write(pollutants.Count);

                // ID names, then each pollutant's concentration unit code.
                var idStart = (int)writer.BaseStream.Position;
                foreach (var name in subcatchments.Select(s => s.Name).Concat(nodes.Select(n => n.Name))
                    .Concat(links.Select(l => l.Name)).Concat(pollutants.Select(p => p.Name)))
                {
                    var bytes = gbk.GetBytes(name);
                    writer.Write(bytes.Length);
                    writer.Write(bytes);
                }
                foreach (var pollutant in pollutants)
                    writer.Write(Math.Max(0, Array.IndexOf(ConcUnits, pollutant.Unit)));

                // Input properties: subcatchment area; node type, invert and depth; link type,
                // offsets, depth and length.
                var inputStart = (int)writer.BaseStream.Position;
                writer.Write(1);
                WriteCodes(writer, 1);
                foreach (var subcatchment in subcatchments)
                    writer.Write((float)subcatchment.Area);
                writer.Write(3);
                WriteCodes(writer, 0, 2, 3);
                foreach (var node in nodes)
                {
                    writer.Write(NodeType(node));
                    writer.Write((float)node.InvertElev);
                    writer.Write((float)((node as Junction)?.MaxDepth ?? 0));
                }
                writer.Write(5);
                WriteCodes(writer, 0, 4, 4, 3, 5);
                foreach (var link in links)
                {
                    var conduit = link as Conduit;
                    writer.Write(LinkType(link));
                    writer.Write((float)(conduit?.InOffset ?? 0));
                    writer.Write((float)(conduit?.OutOffset ?? 0));
                    writer.Write(0f);
                    writer.Write((float)(conduit?.Length ?? 0));
                }

                // Result variables: a count, then its codes, for each object kind.
                var subcatchVars = (int)SubcatchParam.FirstPollutant + pollutants.Count;
                var nodeVars = (int)NodeParam.FirstPollutant + pollutants.Count;
                var linkVars = (int)LinkParam.FirstPollutant + pollutants.Count;
                var sysVars = Enum.GetValues(typeof(SystemParam)).Length;
                foreach (var count in new[] { subcatchVars, nodeVars, linkVars, sysVars })
                {
                    writer.Write(count);
                    WriteCodes(writer, Enumerable.Range(0, count).ToArray());
                }

                // Start date (days since 30 December 1899) and report step in seconds.
                writer.Write(start.ToOADate());
                writer.Write(reportStep);

                // One block a period, each beginning with its own date.
                var outputStart = (int)writer.BaseStream.Position;
                for (var period = 1; period <= periods; period++)
                {
                    writer.Write(start.AddSeconds((double)period * reportStep).ToOADate());
                    WriteValues(writer, ObjType.Subcatchment, subcatchments.Count, subcatchVars, period);
                    WriteValues(writer, ObjType.Node, nodes.Count, nodeVars, period);
                    WriteValues(writer, ObjType.Link, links.Count, linkVars, period);
                    WriteValues(writer, ObjType.System, 1, sysVars, period);
                }

                // Closing records.
                writer.Write(idStart);
                writer.Write(inputStart);
                writer.Write(outputStart);
                writer.Write(periods);
                writer.Write(0);
                writer.Write(MagicNumber);
            }
        }

        private static void WriteCodes(BinaryWriter writer, params int[] codes)
        {
            foreach (var code in codes)
                writer.Write(code);
        }

        private static void WriteValues(BinaryWriter writer, ObjType type, int objects, int variables, int period)
        {
            for (var index = 0; index < objects; index++)
                for (var variable = 0; variable < variables; variable++)
                    writer.Write(Value(type, index, variable, period));
        }

        private static int NodeType(Node node)
        {
            return node is Junction ? 0 : node is Outfall ? 1 : node is Storage ? 2 : 3;
        }

        private static int LinkType(Link link)
        {
            return link is Conduit ? 0 : link is Pump ? 1 : link is Orifice ? 2 : link is Weir ? 3 : 4;
        }
    }
}
