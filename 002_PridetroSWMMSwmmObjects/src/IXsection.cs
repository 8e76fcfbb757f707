/*
 * A named record where Xsect, Geom1, Geom2 and Culvert are strings, Geom3 and Geom4 are doubles,
 * and Barrel is an int.
 */
namespace Pridetro.SWMM.SwmmObjects
{
    public interface IXsection : INamedObj
    {
        string Xsect { get; set; }
        string Geom1 { get; set; }
        string Geom2 { get; set; }
        double Geom3 { get; set; }
        double Geom4 { get; set; } 
        int Barrel { get; set; }
        string Culvert { get; set; }

    }
}
