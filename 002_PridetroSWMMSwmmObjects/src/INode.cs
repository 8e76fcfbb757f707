/*
 * A named, described node whose only added value is InvertElev.
 */
namespace Pridetro.SWMM.SwmmObjects
{
    /// <summary>
    /// 节点接口
    /// </summary>
    public interface INode : INamedObj, IDescription
    {

        double InvertElev { get; set; }
    }
}
