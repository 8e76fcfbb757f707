/*
 * A named object that pairs its name with a single Point location.
 */
namespace Pridetro.SWMM.SwmmObjects
{
    public interface ICoordinate : INamedObj
    {
        Point Point { get; set; }

    }
}
