namespace Pridetro.SWMM.SwmmObjects
{
    /// <summary>
    /// 非碎片对象，所有非碎片对象都必须实现此接口
    /// 非碎片对象即SWMM中的项目对象，如节点、管道等，此项目对象带有名称
    /// </summary>
    public interface INamedObj : ISwmmObj
    {
        /// <summary>
        /// 名称已更改事件句柄
        /// </summary>
        event NameChangedEventHandler NameChanged;
        /// <summary>
        /// 项目对象属性实时修改事件句柄
        /// </summary>
        event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 名称
        /// </summary>
        string Name { get; set; }
    }
}
