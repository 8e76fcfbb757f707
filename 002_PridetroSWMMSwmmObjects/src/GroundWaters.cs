/*
 * Holds the groundwater records and keeps them consistent when things they refer to change.
 * Renamed subcatchments, aquifers and nodes are updated in every record. A removed subcatchment
 * removes its record, a removed aquifer removes each record using it, and a removed node resets
 * the record's node to "*". ReadLine adds one new record per line.
 */
using System;
using System.Collections.Generic;

namespace Pridetro.SWMM.SwmmObjects
{
    class GroundWaters : NamedObjs<GroundWater>
    {
        public GroundWaters():base(false) { }

        /// <summary>
        /// Matching ignores case, so a record named "s1" follows a rename of "S1".
        /// </summary>
        public void OnSubcatchmentNameChanged(object sender, NameChangedEventArgs e)
        {
            foreach (GroundWater item in this)
            {
                if (item.Name.ToLower() == e.OldName.ToLower())
                {
                    item.Name = e.NewName;
                }
            }
        }
        public void OnSubcatchmentRemoved(object sender, EventArgs e)
        {
            Remove(((NamedObj)sender).Name);
        }

        /// <summary>
        /// The sender itself must be the List&lt;string&gt; of removed names. Any other sender
        /// throws InvalidCastException.
        /// </summary>
        public void OnSubcatchmentBatchRemoved(object sender, EventArgs e)
        {
            Remove((List<string>)sender);
        }

        public void OnAquiferNameChanged(object sender, NameChangedEventArgs e)
        {
            foreach (GroundWater item in this)
            {
                if (item.Aquifer.ToLower() == e.OldName.ToLower())
                {
                    item.Aquifer = e.NewName;
                }
            }
        }
        /// <summary>
        /// Unlike the rename handlers, this comparison is case-sensitive.
        /// </summary>
        public void OnAquiferRemoved(object sender, EventArgs e)
        {
            Remove(new Predicate<GroundWater>(gw => gw.Aquifer == ((NamedObj)sender).Name));
        }

        public void OnNodeNameChanged(object sender, NameChangedEventArgs e)
        {
            foreach (GroundWater item in this)
            {
                if (item.Node.ToLower() == e.OldName.ToLower())
                {
                    item.Node = e.NewName;
                }
            }
        }
        /// <summary>
        /// The record is kept and only its node becomes "*". The comparison is case-sensitive,
        /// while node renames ignore case.
        /// </summary>
        public void OnNodeRemoved(object sender, EventArgs e)
        {
            foreach (GroundWater item in this)
            {
                if (item.Node == ((NamedObj)sender).Name)
                {
                    item.Node = "*";
                }
            }
        }
        public void OnNodeBatchRemoved(object sender, EventArgs e)
        {
            List<string> list = (List<string>)sender;

            foreach (GroundWater item in this)
            {
                if (list.Contains(item.Node))
                {
                    item.Node = "*";
                }
            }
        }

        /// <summary>
        /// Always adds a new record, even if one with the same name already exists.
        /// </summary>
        public void ReadLine(string Line)
        {
            GroundWater newone = new GroundWater();
            newone.ReadLine(Line);
            Add(newone);
        }
    }

}
