/*
 * Abstract base for links. It holds a description and the names of the start and end nodes, stored
 * as object fields and read back through Convert.ToString. Setters go through
 * NamedObj.SetProperty, which stores the value and raises PropertyChanged only when the new text
 * differs from the old.
 */
namespace Pridetro.SWMM.SwmmObjects
{
    /// <summary>
    /// 传输系统-连接要素对象
    /// </summary>
    public abstract class Link : NamedObj, ILink
    {
        #region "实现ILink接口的属性和方法"

        /// <summary>
        /// 连接要素的注释
        /// </summary>
        public string Descrip
        {
            get { return System.Convert.ToString(_descrip); }
            set { SetProperty(ref _descrip, "Descrip", value); }
        }

        /// <summary>
        /// 起始节点
        /// </summary>
        public string FromNode
        {
            get { return System.Convert.ToString(_fromNode); }
            // Only the node's name is stored here, not the node itself. The link collection
            // rewrites this name when that node is renamed.
            set { SetProperty(ref _fromNode, "FromNode", value); }
        }

        /// <summary>
        /// 终止节点
        /// </summary>
        public string ToNode
        {
            get { return System.Convert.ToString(_toNode); }
            set { SetProperty(ref _toNode, "ToNode", value); }
        }

        #endregion

        #region "字段"

        /// <summary>
        /// 注释
        /// </summary>
        protected object _descrip = string.Empty;

        /// <summary>
        /// 上游节点
        /// </summary>
        protected object _fromNode = string.Empty;

        /// <summary>
        /// 下游节点
        /// </summary>
        protected object _toNode = string.Empty;

        #endregion
    }
}
