/*
 * An ISwmmObj with edit tracking that holds one settable X and Y pair.
 */
namespace Pridetro.SWMM.SwmmObjects
{
    public interface IPoint : ISwmmObj
    {
        double X { get; set; }
        double Y { get; set; }

    }
}
