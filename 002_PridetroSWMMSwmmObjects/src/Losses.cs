/*
 * Keeps Loss objects named after their links, without a name manager. It follows link renames and
 * removals, single and batch, so each loss stays tied to its link.
 */
using System.Collections.Generic;
using System;

namespace Pridetro.SWMM.SwmmObjects
{
    /// <summary>
    /// Loss类特化的NamedObjs模版类
    /// </summary>
    internal class Losses : NamedObjs<Loss>
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public Losses() : base(false)
        {

        }

        /// <summary>
        /// 监控Link重命名事件的处理函数，观察到Link重命名后及时将其旧名称更改成新名称
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnLinkNameChanged(object sender, NameChangedEventArgs e)
        {
            // Matching ignores case. Assigning the new name raises NameChanged, which rekeys the
            // base dictionary.
            foreach (var pLoss in this)
            {
                if (pLoss.Name.ToLower() == e.OldName.ToLower())
                {
                    pLoss.Name = e.NewName;
                }
            }
        }

        /// <summary>
        /// 监控Link删除事件的处理函数，观察到Link删除时，及时将对应的Loss删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnLinkRemoved(object sender, EventArgs e)
        {
            this.Remove(((NamedObj)sender).Name);
        }

        public void OnLinkBatchRemoved(object sender, EventArgs e)
        {
            this.Remove((List<string>)sender);
        }

        /// <summary>
        /// Every line adds a new Loss. A name already present throws from the base Add.
        /// </summary>
        public void ReadLine(string Line)
        {
            var pLoss = new Loss();
            pLoss.ReadLine(Line);            
            this.Add(pLoss);
        }
    }
}
