using System;
using System.Collections.Generic;

namespace Pridetro.SWMM.SwmmObjects
{
    /// <summary>
    /// Link类特化的INamedObjs模版类
    /// </summary>
    /// <typeparam name="T"></typeparam>
    internal class Links<T> : NamedObjs<T> where T : Link
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="NameControl">名称管理器INameControl类型</param>
        public Links(INameControl NameControl) : base()
        {
            // Takes the shared name manager instead of building its own, so link names are checked
            // for uniqueness against the same set as the other named objects that share it.
            _pNameControl = NameControl;
        }

        #region "模版事件处理"
        /// <summary>
        /// 监控Node删除事件的删除函数，用于管理链接对象，如果删除的是一个Node，那么所有与其连接的
        /// Link也会被删除。删除操作不会触发Edited事件
        /// </summary>
        /// <param name="sender">事件触发者，应为Node类型</param>
        /// <param name="e">事件参数</param>
        public void OnNodeRemoved(object sender, EventArgs e)
        {
            // Removes every link that touches the removed node at either end. Names are compared
            // without regard to case, like the rename handler.
            this.Remove(pLink => pLink.FromNode.ToLower() == ((NamedObj)sender).Name.ToLower() || pLink.ToNode.ToLower() == ((NamedObj)sender).Name.ToLower());
        }

        /// <summary>
        /// 监控Node批量删除方法，下同
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnNodeBatchRemoved(object sender, EventArgs e)
        {
            // For batch events the sender is the list of removed names, not an object.
            var NameList = (List<string>)sender;
            var linkToBeRemoved = new List<string>();
            // Names are collected first and removed after the loop, because removing while
            // enumerating this collection would invalidate the enumerator.
            foreach (var link in this)
            {
                if (NameList.Contains(link.FromNode))
                {
                    linkToBeRemoved.Add(link.Name);
                }
                else if (NameList.Contains(link.ToNode))
                {
                    linkToBeRemoved.Add(link.Name);
                }
            }
            Remove(linkToBeRemoved);
        }

        /// <summary>
        /// 监控Node重命名事件的处理函数，观察到Node重命名后及时将其连接的Link从旧名称更新到新名称
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnNodeNameChanged(object sender, NameChangedEventArgs e)
        {
            // The comparison ignores case, to match the case-insensitive name manager. From and to
            // ends are checked separately, so a link that loops back to the same node gets both
            // ends renamed.
            foreach (var pLink in this)
            {
                if (pLink.FromNode.ToLower() == e.OldName.ToLower())
                {
                    pLink.FromNode = e.NewName;
                }
            }
            foreach(var pLink in this)
            {
                if (pLink.ToNode.ToLower() == e.OldName.ToLower())
                {
                    pLink.ToNode = e.NewName;
                }
            }
        }

        #endregion "模版事件处理"
    }
}
