/*
 * Keeps treatments keyed by node name and in step with the node list. A renamed node renames the
 * matching treatment, and a removed node, single or in a batch, removes it. ReadLine groups input
 * lines by their first field, so several lines for one node all feed the same Treatment.
 */
namespace Pridetro.SWMM.SwmmObjects
{
    //清单 - 处理
    internal class Treatments : NamedObjs<Treatment>

    {
        public Treatments() : base(false) { }


        //收集器 - 节点名称已更改事件
        public void OnNodeNameChanged(object sender, NameChangedEventArgs e)
        {
            foreach (Treatment a in this)
            {
                if (a.Name.ToLower() == e.OldName.ToLower())
                {
                    a.Name = e.NewName;
                }
            }
        }
        //收集器 - 节点已删除事件
        public void OnNodeRemoved(object sender, System.EventArgs e)
        {
            this.Remove(((NamedObj)sender).Name);
        }
        //收集器 - 节点已删除事件
        public void OnNodeBatchRemoved(object sender, System.EventArgs e)
        {
            // The batch event passes the list of removed node names as its sender, not an object.
            this.Remove((System.Collections.Generic.List<string>)sender);
        }

        public void ReadLine(string Line)
        {
            string[] Args = Func.SplitLine(Line);

            if (this[Args[0]] == null)
            {
                Treatment Treatment = new Treatment();

                Treatment.ReadLine(Line);

                this.Add(Treatment);
            }
            else
            {
                this[Args[0]].ReadLine(Line);
            }
        }
    }
}
