/*
 * Declares no members; all of them come from INamedObjWithCollection<ALidUse>.
 */
namespace Pridetro.SWMM.SwmmObjects
{
    public interface ILidUse : INamedObjWithCollection<ALidUse>
    {
    }
}
