/*
 * Declares no members; all of them come from INamedObjWithCollection<AGwf>.
 */
namespace Pridetro.SWMM.SwmmObjects
{
    public interface IGwf : INamedObjWithCollection<AGwf>
    {
    }
}
