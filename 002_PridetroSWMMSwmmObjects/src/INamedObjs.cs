using System;
using System.Collections.Generic;

namespace Pridetro.SWMM.SwmmObjects
{
    /// <summary>
    /// 项目对象集合接口
    /// </summary>
    public interface INamedObjs<T> : ISwmmObjs<T> where T : NamedObj
    {
        /// <summary>
        /// 名称已更改事件句柄
        /// </summary>
        event NameChangedEventHandler NameChanged;
        /// <summary>
        ///属性更改完后触发事件句柄
        /// </summary>
        event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        ///添加项目对象后触发事件处理
        /// </summary>
        event EventHandler Added;
        /// <summary>
        ///移除项目对象后触发事件处理
        /// </summary>
        event EventHandler Removed;
        /// <summary>
        ///批量移除项目对象后触发事件处理
        /// </summary>
        event EventHandler BatchRemoved;

        /// <summary>
        /// Several sets here test this[Name] == null to decide whether a name is new. Batch-removal
        /// handlers cast the event sender to List&lt;string&gt;, the deleted names. Remove(string)
        /// raises Removed. RemoveWIthoutEventHandler drops the object without notifying listeners.
        /// </summary>
        INameControl NameControl { get; }
        /// <summary>
        /// 索引器
        /// </summary>
        T this[string Name] { get; }

        /// <summary>
        /// 通过名称获取序号
        /// </summary>
        int GetIndex(string Name);
        /// <summary>
        /// 通过名称移除项目对象
        /// </summary>
        bool Remove(string Name);
        /// <summary>
        /// 通过名称列表批量移除项目对象
        /// </summary>
        bool Remove(List<string> NameList);
        /// <summary>
        /// 通过名称移除项目对象，不会触发移除事件处理
        /// </summary>
        bool RemoveWIthoutEventHandler(string Name);
        /// <summary>
        /// 通过查询条件获取对象
        /// </summary>
        List<T> FindAll(Predicate<T> Match);

        /// <summary>
        /// 按名称排序
        /// </summary>
        void Sort();
        /// <summary>
        /// 指定用于排序的比较方法
        /// </summary>
        void Sort(Comparison<T> Comparison);

    }
}
