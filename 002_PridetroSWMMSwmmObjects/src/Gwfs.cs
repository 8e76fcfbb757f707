/*
 * Collects Gwf objects keyed by name, merging consecutive input lines with the same first token
 * into one Gwf. It also follows subcatchment renames and removals.
 */
using System;
using System.Collections.Generic;

namespace Pridetro.SWMM.SwmmObjects
{
    class Gwfs : NamedObjs<Gwf>
    {
        public Gwfs():base(false) { }

        public void OnSubcatchmentNameChanged(object sender, NameChangedEventArgs e)
        {
            foreach (Gwf item in this)
            {
                if (item.Name.ToLower() == e.OldName.ToLower())
                {
                    item.Name = e.NewName;
                }
            }
        }
        public void OnSubcatchmentBatchRemoved(object sender, EventArgs e)
        {
            Remove((List<string>)sender);
        }

        public void OnSubcatchmentRemoved(object sender, EventArgs e)
        {
            Remove(((NamedObj)sender).Name);
        }

        /// <summary>
        /// The indexer returns null for an unknown name. The first line for a name creates the Gwf,
        /// and later lines append entries to it.
        /// </summary>
        public void ReadLine(string Line)
        {
            string name = Func.SplitLine(Line)[0];

            if (this[name] == null)
            {
                Gwf newone = new Gwf();
                newone.ReadLine(Line);
                Add(newone);
            }
            else
                this[name].ReadLine(Line);
        }
    }

}
