/*
 * Holds washoff entries keyed by land use and keeps them consistent with the land use and
 * pollutant lists. A land use rename or removal renames or drops its entry. A pollutant rename
 * rewrites that pollutant's name in every row, and a pollutant removal deletes its rows
 * everywhere. ReadLine collects lines that share a first field into one Washoff.
 */
namespace Pridetro.SWMM.SwmmObjects
{
    //清单 - 洗掉
    internal class Washoffs : NamedObjs<Washoff>

    {
        public Washoffs() : base(false) { }

        //收集器 - 土地利用名称已更改事件
        public void OnLanduseNameChanged(object sender, NameChangedEventArgs e)
        {
            if (this[e.OldName] != null)
            {
                this[e.OldName].Name = e.NewName;
            }
        }
        //收集器 - 土地利用已删除
        public void OnLanduseRemoved(object sender, System.EventArgs e)
        {
            this.Remove(((NamedObj)sender).Name);
        }
        //收集器 - 污染物名称已更改事件
        public void OnPollutantNameChanged(object sender, NameChangedEventArgs e)
        {
            foreach (Washoff b in this)
            {
                foreach (AWashoff a in b.Collection)
                {
                    if (a.Pollutant.ToLower() == e.OldName.ToLower())
                    {
                        a.Pollutant = e.NewName;
                    }
                }
            }
        }
        //收集器-已删除污染物
        public void OnPollutantRemoved(object sender, System.EventArgs e)
        {
            foreach (Washoff washoff in this)
            {
                // Rows are matched to the deleted pollutant by name in any case, as renames are.
                washoff.Collection.Remove(aWashoff => aWashoff.Pollutant.ToLower() == ((NamedObj)sender).Name.ToLower());
            }
            // Runs only after every entry has been pruned. An entry with rows for TSS and Lead
            // keeps its TSS row when Lead is deleted, while an entry whose only row named Lead is
            // removed entirely.
            this.Remove(washoff => washoff.Collection.Count == 0);
        }
        public void ReadLine(string Line)
        {
            string[] Args = Func.SplitLine(Line);

            if (this[Args[0]] == null)
            {
                Washoff Washoff = new Washoff();

                Washoff.ReadLine(Line);

                this.Add(Washoff);
            }
            else
            {
                this[Args[0]].ReadLine(Line);
            }
        }
    }
}
