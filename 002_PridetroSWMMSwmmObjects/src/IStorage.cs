/*
 * Extends INode with storage settings: depths, A0 to A2, FEvap, Suction, Conduct and InitDefic are
 * doubles, while StoreShape and StoreCurve are strings.
 */
namespace Pridetro.SWMM.SwmmObjects
{
    public interface IStorage : INode
    {

        double MaxDepth { get; set; }
        double InitDepth { get; set; }
        string StoreShape { get; set; }
        double A1 { get; set; }
        double A2 { get; set; }
        double A0 { get; set; }
        double SurDepth { get; set; }
        string StoreCurve { get; set; }
        double FEvap { get; set; }
        double Suction { get; set; }
        double Conduct { get; set; }
        double InitDefic { get; set; }
    }
}
