/*
 * Declares no members; all of them come from INamedObjWithCollection<ALoad>.
 */
namespace Pridetro.SWMM.SwmmObjects
{
    public interface ILoad : INamedObjWithCollection<ALoad>
    {
    }
}
