/*
 * A divider node that repeats the four junction depth and ponding values and adds the DivertLink
 * name and a Type string. It also has settings whose names carry the CD_, TD_ or WD_ prefixes.
 */
namespace Pridetro.SWMM.SwmmObjects
{
    public interface IDivider : INode
    {
        double MaxDepth { get; set; }

        double InitDepth { get; set; }

        double SurDepth { get; set; }

        double Aponded { get; set; }

        string DivertLink { get; set; }

        string Type { get; set; }

        double CD_CutFlow { get; set; }

        string TD_CN { get; set; }

        double WD_MinFlow { get; set; }

        double WD_MaxDep { get; set; }

        double WD_Coef { get; set; }
    }
}
