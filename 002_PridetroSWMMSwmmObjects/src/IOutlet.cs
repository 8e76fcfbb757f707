/*
 * Extends ILink with outlet settings; the rate curve is referred to by name and FlapGate is kept
 * as a string.
 */
namespace Pridetro.SWMM.SwmmObjects
{
    public interface IOutlet : ILink
    {
        double Offset { get; set; }
        string RateCurve { get; set; }
        double FC_Coef { get; set; }
        double FC_Exp { get; set; }
        string TC_CN { get; set; }
        string FlapGate { get; set; }  
    }
}
