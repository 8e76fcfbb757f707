/*
 * Abstract base for nodes, holding an invert elevation and a description. Both are stored as
 * objects and converted on read. Setters go through SetProperty, so only a real change marks the
 * node edited and raises PropertyChanged.
 */
namespace Pridetro.SWMM.SwmmObjects
{
    /// <summary>
    /// 传输系统-节点基类，继承INode接口-结点接口，这里是要素管理的链接，与ISwmmObject不同，后者是输入文件（字符串）对象的管理要素。
    /// </summary>
    public abstract class Node : NamedObj, INode
    {
        /// <summary>
        /// 节点底部的高程标高
        /// </summary>
        public double InvertElev
        {
            get { return System.Convert.ToDouble(_invertElev); }
            // Because the field starts as a double, SetProperty compares old and new values
            // numerically.
            set { SetProperty(ref _invertElev, "InvertElev", value); }
        }
        /// <summary>
        /// 节点类型的注释
        /// </summary>
        public string Descrip
        {
            get { return System.Convert.ToString(_descrip); }
            set { SetProperty(ref _descrip, "Descrip", value); }
        }


        #region "数据字段"

        protected object _invertElev = 0.0;
        protected object _descrip = string.Empty;

        #endregion
    }
}
