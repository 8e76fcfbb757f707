/*
 * Keeps the point lists of links, one Vertice per link name, and follows link renames, removals
 * and batch removals. ReadLine looks up the line's first field and either creates a Vertice or
 * hands the line to the existing one.
 */
namespace Pridetro.SWMM.SwmmObjects
{
    //清单 - Vertices
    internal class Vertices : NamedObjs<Vertice>

    {
        public Vertices() : base(false) { }


        //收集器 - 链接名称已更改事件
        public void OnLinkNameChanged(object sender, NameChangedEventArgs e)
        {
            foreach (Vertice a in this)
            {
                if (a.Name.ToLower() == e.OldName.ToLower())
                {
                    a.Name = e.NewName;
                }
            }
        }
        //收集器 - 已删除链接事件
        public void OnLinkRemoved(object sender, System.EventArgs e)
        {
            this.Remove(((NamedObj)sender).Name);
        }
        //收集器 - 已删除链接事件
        public void OnLinkBatchRemoved(object sender, System.EventArgs e)
        {
            this.Remove((System.Collections.Generic.List<string>)sender);
        }

        public void ReadLine(string Line)
        {
            string[] Args = Func.SplitLine(Line);

            if (this[Args[0]] == null)
            {
                Vertice Vertice = new Vertice();

                Vertice.ReadLine(Line);

                this.Add(Vertice);
            }
            else
            {
                // Example: the lines "L1 0 0" and then "L1 5 2" give a single Vertice L1 with the
                // points (0,0) and (5,2).
                this[Args[0]].ReadLine(Line);
            }
        }
    }
}
