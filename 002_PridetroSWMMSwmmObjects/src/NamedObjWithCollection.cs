/*
 * Base for named objects that own a list of unnamed items, reached through a getter-only
 * Collection property.
 */
namespace Pridetro.SWMM.SwmmObjects
{
    /// <summary>
    /// 名称字段更改对象集合类型NamedObjWithCollection，其任一子类继承此类
    /// </summary>
    /// <typeparam name="T">集合类的类型</typeparam>
    public abstract class NamedObjWithCollection<T> : NamedObj, INamedObjWithCollection<T> where T : SwmmObj
    {
        #region "性质"

        /// <summary>
        /// 基础的集合类型
        /// </summary>
        protected UnnamedObjs<T> _collection;

        #endregion

        #region "继承自INamedObjWithCollection<T>的方法"

        /// <summary>
        /// 公开的UnnamedObjs<T>集合类型属性，可以通过访问属性获取集合
        /// </summary>
        public UnnamedObjs<T> Collection { get { return _collection; } }

        /// <summary>
        /// 构造函数
        /// </summary>
        public NamedObjWithCollection()
        {
            _collection = new UnnamedObjs<T>();
            // Any edit of the inner collection marks the owning object as edited, so a change to
            // one of its items counts as a change to the owner.
            _collection.Edited += (sender, e) =>
            {
                HasEdited = true;
            };
        }
        #endregion
    }

}
