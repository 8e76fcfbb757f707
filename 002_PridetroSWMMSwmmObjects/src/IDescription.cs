/*
 * Gives an implementing object a Descrip text that can be read and written.
 */
namespace Pridetro.SWMM.SwmmObjects
{
    public interface IDescription
    {
        string Descrip { get; set; }
    }
}
