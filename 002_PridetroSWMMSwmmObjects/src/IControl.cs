/*
 * A named object that carries one control rule as a single string.
 */
namespace Pridetro.SWMM.SwmmObjects
{
    public interface IControl : INamedObj
    {
        string Rule { get; set; }
    }
}
