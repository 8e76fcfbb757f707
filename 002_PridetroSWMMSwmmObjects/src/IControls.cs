/*
 * A named collection of Control objects with an extra VarExp string.
 */
namespace Pridetro.SWMM.SwmmObjects
{
    public interface IControls : INamedObjs<Control>
    {
        string VarExp { get; set; }
    }
}
