namespace Pridetro.SWMM.SwmmObjects
{
    /// <summary>
    /// Node类特化的NamedObjs模版类-节点对象的集合类型
    /// </summary>
    /// <typeparam name="T"></typeparam>
    internal class Nodes<T> : NamedObjs<T> where T : Node
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="NameControl">名称管理器INameControl类型</param>
        public Nodes(INameControl NameControl) : base()
        {
            // Replaces the manager made by base(), so nodes share names with the collection that
            // provided it.
            _pNameControl = NameControl;
        }
    }
}
