/*
 * Holds an ordered list of unnamed rows of type T that belong to an owning object. Add, removal by
 * index and removal by predicate each raise Added or Removed with the row itself as sender, and
 * each marks the list edited. Removal by reference and RemoveAll change the list without raising
 * either event, though they still set the edited flag. The constructor hooks the list's own Added
 * event so that each added row's Edited event is routed to OnSwmmObjEdited.
 */
using System;
using System.Collections.Generic;

namespace Pridetro.SWMM.SwmmObjects
{
    /// <summary>
    /// 碎片对象的基类
    /// 碎片对象不同于普通项目（继承NamedObj），碎片对象没有名称，其定义方式和对象属性都依赖于项目
    /// </summary>
    public class UnnamedObjs<T> : SwmmObjs<T>, IUnnamedObjs<T> where T : SwmmObj
    {
        /// <summary>
        /// 添加碎片成员后触发
        /// </summary>
        public event EventHandler Added;
        /// <summary>
        /// 移除碎片成员后触发
        /// </summary>
        public event EventHandler Removed;

        /// <summary>
        /// 构造器
        /// </summary>
        public UnnamedObjs()
        {
            // Registered in the constructor so it runs on every Add; the handler subscribes to the
            // new row's Edited event.
            this.Added += this.onEdited;
        }
        /// <summary>
        /// 添加碎片成员的公共接口
        /// </summary>
        /// <param name="UnnamedObj"><see cref="T"/>类型的碎片成员</param>
        public override void Add(T UnnamedObj)
        {
            this._list.Add(UnnamedObj);
            if (this.Added != null)
            {
                this.Added(UnnamedObj, new EventArgs());
            }
            this.HasEdited = true;
        }
        /// <summary>
        /// 移除碎片成员的公共接口
        /// </summary>
        /// <param name="Index">碎片成员的序号</param>
        public void Remove(int Index)
        {
            T removedObj = this[Index];
            this._list.Remove(removedObj);
            if (this.Removed != null)
            {
                this.Removed(removedObj, new EventArgs());
            }
            this.HasEdited = true;
        }

        public override bool Remove(Predicate<T> Match)
        {
            bool isRemoved = false;

            // Walks from the end so that removing index i leaves the unvisited indices 0 to i-1 in
            // place. For example, with rows A, B and C all matching, C, then B, then A are
            // removed, and Removed fires three times.
            for (int i = this.Count - 1; i >= 0; --i)
            {
                if (Match(this[i]))
                {
                    isRemoved = true;
                    this.Remove(i);
                }
            }
            return isRemoved;
        }
        /// <summary>
        /// 移除指定的碎片成员，不触发移除事件
        /// </summary>
        /// <param name="UnnamedObj">碎片对象</param>
        public void Remove(T UnnamedObj)
        {
            this._list.Remove(UnnamedObj);
            this.HasEdited = true;
        }
        /// <summary>
        /// 用于清空碎片对象列表
        /// </summary>
        public override bool RemoveAll()
        {
            // Clears the list in one step. No Removed event is raised for any row, and the result
            // is true even when the list was already empty.
            this._list.Clear();
            this.HasEdited = true;

            return true;
        }

        /// <summary>
        /// 添加碎片成员后订阅其修改事件
        /// </summary>
        private void onEdited(object sender, EventArgs e)
        {
            ((SwmmObj)sender).Edited += this.OnSwmmObjEdited;
        }

        /// <summary>
        /// 获取符合查询条件的碎片列表
        /// </summary>
        public List<T> FindAll(Predicate<T> Match)
        {
            return this._list.FindAll(Match);
        }
    }
}
