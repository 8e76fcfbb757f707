/*
 * Named subarea settings: the N, S and percentage values are doubles, and RouteTo is a string.
 */
namespace Pridetro.SWMM.SwmmObjects
{
    public interface ISubarea : INamedObj
    {
        double NImperv { get; set; }
        double NPerv { get; set; }
        double SImperv { get; set; }
        double SPerv { get; set; }
        double PctZero { get; set; }
        string RouteTo { get; set; }
        double PctRouted { get; set; } 


    }
}
