/*
 * An unnamed adjustment record made of three strings: Type, Subcatch and Pattern.
 */
namespace Pridetro.SWMM.SwmmObjects
{
    public interface ISubcatchAdjustment
    {
        string Type { get; set; }
        string Subcatch { get; set; }
        string Pattern { get; set; }
    }
}
