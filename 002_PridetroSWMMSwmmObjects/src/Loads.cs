/*
 * Keeps Load objects keyed by name, without a name manager. It follows subcatchment and pollutant
 * events so that loads are renamed or dropped along with what they refer to. ReadLine merges input
 * lines by name.
 */
using System;
using System.Collections.Generic;

namespace Pridetro.SWMM.SwmmObjects
{
    /// <summary>
    /// Load类特化的NamedObjs模版类
    /// </summary>
    internal class Loads : NamedObjs<Load>
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public Loads() : base(false)
        {
        }

        #region "模版事件处理"

        public void OnSubcatchmentNameChanged(object sender, NameChangedEventArgs e)
        {
            foreach (var pLoad in this)
            {
                // The match ignores case, like the pollutant rename handler below.
                if (pLoad.Name.ToLower() == e.OldName.ToLower())
                {
                    // Setting Name raises NameChanged, which the base collection uses to rekey its
                    // dictionary under the new name.
                    pLoad.Name = e.NewName;
                }
            }
        }

        public void OnSubcatchmentRemoved(object sender, EventArgs e)
        {
            this.Remove(((NamedObj)sender).Name);
        }

        public void OnSubcatchmentBatchRemoved(object sender, EventArgs e)
        {
            this.Remove((List<string>)sender);
        }

        public void OnPollutantNameChanged(object sender, NameChangedEventArgs e)
        {
            foreach (var pLoad in this)
            {
                foreach(var pOneLoad in pLoad.Collection)
                {
                    if (pOneLoad.Pollutant.ToLower() == e.OldName.ToLower())
                    {
                        pOneLoad.Pollutant = e.NewName;
                    }
                }
            }
        }

        public void OnPollutantRemoved(object sender, EventArgs e)
        {
            foreach(var pLoad in this)
            {
                // Drops every entry whose pollutant matches the removed pollutant's name exactly,
                // with case.
                pLoad.Collection.Remove(aLoad => aLoad.Pollutant == ((NamedObj)sender).Name);
            }
            // Any Load left with no entries after that is removed as a whole.
            this.Remove(load => load.Collection.Count == 0);
        }
        #endregion

        public void ReadLine(string Line)
        {
            // The indexer ignores case and returns null for an unknown name. A line with a new
            // name therefore creates a Load, and a line with a known name appends another
            // pollutant entry to the existing Load.
            if (this[Func.SplitLine(Line)[0]] == null)
            {
                var pLoad = new Load();
                pLoad.ReadLine(Line);
                this.Add(pLoad);
            }
            else
            {
                this[Func.SplitLine(Line)[0]].ReadLine(Line);
            }

        }
    }
}
