/*
 * Keeps RDII entries keyed by node name and ties their lifetime to nodes and hydrographs. Renaming
 * a node or hydrograph updates matching entries case-insensitively. Removing a node removes its
 * entry, and removing a hydrograph removes every entry that uses it. The removal handlers receive
 * the removed object as the sender, or for batches a List<string> of names.
 */
using System;
using System.Collections.Generic;

namespace Pridetro.SWMM.SwmmObjects
{
    class Rdiis : NamedObjs<Rdii>
    {
        public Rdiis():base(false)
        {
        }

        public void OnNodeNameChanged(object sender,NameChangedEventArgs e)
        {
            foreach (var Rdii in this)
            {
                if(Rdii.Name.ToLower() == e.OldName.ToLower())
                {
                    Rdii.Name = e.NewName ;
                }
            }
        }
        public void OnNodeRemoved(object sender,EventArgs e)
        {
            Remove(((NamedObj)sender).Name);
        }

        public void OnNodeBatchRemoved(object sender,EventArgs e)
        {
            Remove((List<string>)sender);
        }

        public void OnHydrographNameChanged(object sender,NameChangedEventArgs e)
        {
            foreach (var Rdii in this)
            {
                if(Rdii.Hydrograph.ToLower() == e.OldName.ToLower ())
                {
                    Rdii.Hydrograph = e.NewName;//不能将Hydrograph设置为空，必须指定一个水文线名称与之对应
                }
            }
        }

        public void OnHydrographRemoved(object sender,EventArgs e)
        {
            //不仅让Rdii的水文线为空，而且还应该删除他们，因为他们依赖水文线而存在
            var HydrographName = ((NamedObj)sender).Name;
            // Names are gathered first and removed after the loop, so the collection is not
            // changed while it is enumerated. The hydrograph match here is exact, not
            // case-insensitive.
            var NameList = new List<string>();
            foreach (var Rdii in this)
            {
                if (Rdii.Hydrograph == HydrographName)
                {
                    NameList.Add(Rdii.Name);
                }
            }
            Remove(NameList);
        }

        /// <summary>
        /// 该方法处理swmm5格式
        /// </summary>
        /// <param name="Line"></param>
        public void ReadLine(string Line)
        {
            var Rdii = new Rdii();
            Rdii.ReadLine(Line);
            Add(Rdii);
        }
    }
}
