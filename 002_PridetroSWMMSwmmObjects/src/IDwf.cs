/*
 * Declares no members; all of them come from INamedObjWithCollection<ADwf>.
 */
namespace Pridetro.SWMM.SwmmObjects
{
    public interface IDwf : INamedObjWithCollection<ADwf>
    {
    }
}
