/*
 * Declares no members; all of them come from INamedObjWithCollection<ABuildup>.
 */
namespace Pridetro.SWMM.SwmmObjects
{
    public interface IBuildup : INamedObjWithCollection<ABuildup>
    {
    }
}
