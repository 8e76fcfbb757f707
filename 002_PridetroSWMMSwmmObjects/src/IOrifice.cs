/*
 * Extends ILink with orifice settings; FlapGate is a string rather than a bool.
 */
namespace Pridetro.SWMM.SwmmObjects
{
    public interface IOrifice : ILink
    {
        string Type { get; set; }
        double Offset { get; set; }
        double DsCoef { get; set; }
        string FlapGate { get; set; }
        double CloseTime { get; set; }  
    }
}
