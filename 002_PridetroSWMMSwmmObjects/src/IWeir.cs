/*
 * Extends ILink with weir settings: offsets, coefficients, EndCont and RoadWidth are doubles,
 * while Type, FlapGate, CanSur, RoadSurf and CoefCurve are strings.
 */
namespace Pridetro.SWMM.SwmmObjects
{
    public interface IWeir : ILink
    {
        string Type { get; set; }
        double InOffset { get; set; }
        double DsCoef { get; set; }
        string FlapGate { get; set; }
        double EndCont { get; set; }
        double EndCoef { get; set; }
        string CanSur { get; set; }
        double RoadWidth { get; set; }
        string RoadSurf { get; set; }
        string CoefCurve { get; set; }   
    }
}
