/*
 * Extends INode with outfall settings; curves and series are referred to by name, and Gated is a
 * string.
 */
namespace Pridetro.SWMM.SwmmObjects
{
    public interface IOutfall : INode
    {
        string Type { get; set; }
        double FixedStage { get; set; }
        string CurveName { get; set; }
        string SeriesName { get; set; }
        string Gated { get; set; }
        string RoutedTo { get; set; }  
    }
}
