/*
 * A node that adds four doubles: MaxDepth, InitDepth, SurDepth and Aponded.
 */
namespace Pridetro.SWMM.SwmmObjects
{
    public interface IJunction : INode
    {
        double MaxDepth { get; set; }

        double InitDepth { get; set; }

        double SurDepth { get; set; }

        double Aponded { get; set; }
    }
}
