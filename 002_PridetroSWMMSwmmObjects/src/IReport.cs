/*
 * Report selections: three string switches, three bool all-flags, and get-only AList<string> lists
 * for subcatchments, nodes and links.
 */
namespace Pridetro.SWMM.SwmmObjects
{
    public interface IReport
    {
        string IsInput { get; set; }
        string IsControls { get; set; }
        string IsAverage { get; set; }
        bool IsSubcatchAll { get; set; }
        bool IsNodeAll { get; set; }
        bool IsLinkAll { get; set; }
        AList<string> SubcatchList { get; }
        AList<string> NodeList { get; }
        AList<string> LinkList { get; }

    }
}
