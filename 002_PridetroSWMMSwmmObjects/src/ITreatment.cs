/*
 * Declares no members; all of them come from INamedObjWithCollection<ATreatment>.
 */
namespace Pridetro.SWMM.SwmmObjects
{
    public interface ITreatment : INamedObjWithCollection<ATreatment>
    {
    }
}
