/*
 * Records where LID controls are placed. Each ALidUse is one row: control name, unit count, area,
 * width, initial saturation, percent from impervious, pervious routing flag, report file, drain
 * target and percent from pervious. LidUse groups the rows under one name, the first token of each
 * line. LidUses builds these groups from text lines and updates rows when subcatchments, nodes or
 * LID controls are renamed or deleted. Names are matched case-insensitively on rename but exactly
 * on delete.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Pridetro.SWMM.SwmmObjects
{
    /// <summary>
    /// LidUse表的一条
    /// </summary>
    public class ALidUse : SwmmObj
    {
        /// <summary>
        /// '*' is the value written when the input gives no report file or drain target, and the
        /// removal handlers reset DrainTo to it.
        /// </summary>
        private object _process = string.Empty;
        private object _num = 1;
        private object _area = 0.0;
        private object _width = 0.0;
        private object _initSat = 0.0;
        private object _fromImp = 0.0;
        private object _toPerv = 0;
        private object _rptFile = "*";
        private object _drainTo = "*";
        private object _fromPerv = 0.0;

        public string Process
        {
            set { SetProperty(ref _process, value); }
            get { return System.Convert.ToString(_process); }
        }
        public int Num
        {
            set { SetProperty(ref _num, value); }
            get { return System.Convert.ToInt32(_num); }
        }
        public double Area
        {
            set { SetProperty(ref _area, value); }
            get { return System.Convert.ToDouble(_area); }
        }
        public double Width
        {
            set { SetProperty(ref _width, value); }
            get { return System.Convert.ToDouble(_width); }
        }
        public double InitSat
        {
            set { SetProperty(ref _initSat, value); }
            get { return System.Convert.ToDouble(_initSat); }
        }
        public double FromImp
        {
            set { SetProperty(ref _fromImp, value); }
            get { return System.Convert.ToDouble(_fromImp); }
        }
        public int ToPerv
        {
            set { SetProperty(ref _toPerv, value); }
            get { return System.Convert.ToInt32(_toPerv); }
        }
        public string RptFile
        {
            set { SetProperty(ref _rptFile, value); }
            get { return System.Convert.ToString(_rptFile); }
        }
        public string DrainTo
        {
            set { SetProperty(ref _drainTo, value); }
            get { return System.Convert.ToString(_drainTo); }
        }
        public double FromPerv
        {
            set { SetProperty(ref _fromPerv, value); }
            get { return System.Convert.ToDouble(_fromPerv); }
        }
        internal override void ReadLine(string Line)
        {
           
        }
    }

    /// <summary>
    /// LidUse表
    /// </summary>
    public class LidUse : NamedObjWithCollection<ALidUse>, ILidUse
    {
        /// <summary>
        /// Writes one line per row, each starting with the group name; for example, two rows give
        /// two lines joined by a newline, with none after the last.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < _collection.Count; i++)
            {
                // A report file other than '*' is wrapped in double quotes, which reverses the
                // quote stripping in ReadLine.
                string t = _name.PadRight(16) + " " + _collection[i].Process.PadRight(16) + " "
                                                    + _collection[i].Num.ToString().PadRight(8) + " "
                                                    + _collection[i].Area.ToString().PadRight(8) + " "
                                                    + _collection[i].Width.ToString().PadRight(8) + " "
                                                    + _collection[i].InitSat.ToString().PadRight(8) + " "
                                                    + _collection[i].FromImp.ToString().PadRight(8) + " "
                                                    + _collection[i].ToPerv.ToString().PadRight(8) + " "
                                                    + (_collection[i].RptFile == "*" ? _collection[i].RptFile : "\"" + _collection[i].RptFile + "\"").PadRight(16) + " "
                                                    + _collection[i].DrainTo.PadRight(16) + " "
                                                    + _collection[i].FromPerv;
                // The last row gets no line break, so the caller controls what follows the block.
                if (i == _collection.Count - 1)
                {
                    sb.Append(t);
                }
                else
                {
                    sb.AppendLine(t);
                }
                
            }
            
            return sb.ToString();
        }
        internal override void ReadLine(string Line)
        {
            // Tokens 0 to 7 are required. Each line sets the group name again and adds one row, so
            // several lines with the same first token build a multi-row group.
            string[] splition = Func.SplitLine(Line);
            _name = splition[0];
            ALidUse aLidUse = new ALidUse();
            aLidUse.Process = splition[1];
            aLidUse.Num = int.Parse(splition[2]);
            aLidUse.Area = double.Parse(splition[3]);
            aLidUse.Width = double.Parse(splition[4]);
            aLidUse.InitSat = double.Parse(splition[5]);
            aLidUse.FromImp = double.Parse(splition[6]);
            aLidUse.ToPerv = int.Parse(splition[7]);
            // The report file, drain target and from-pervious value are optional, in that order.
            // Each is read only if every earlier one is present, so a drain target without a
            // report file cannot be given.
            if (splition.Length >= 9)
            {
                if (splition[8] == "*")
                {
                    aLidUse.RptFile = splition[8];
                }
                else
                {
                    // Quotes are removed on read and added back by ToString, so the stored path
                    // never contains them.
                    aLidUse.RptFile = splition[8].Replace("\"","");
                }
                if (splition.Length >= 10)
                {
                    aLidUse.DrainTo = splition[9];
                    if (splition.Length > 10)
                    {
                        aLidUse.FromPerv = double.Parse(splition[10]);
                    }
                    
                }
            }
            
            // Rows are appended in file order, and ToString writes them in the same order.
            _collection.Add(aLidUse);
        }
    }

    /// <summary>
    /// Holds the LidUse groups keyed by subcatchment name, and updates their rows when
    /// subcatchments, nodes or LID controls change.
    /// </summary>
    internal class LidUses : NamedObjs<LidUse> {

        #region 公共方法
        // 当子汇水区名发生变化时，这里进行相应的处理
        public void OnSubcatchmentNameChanged(object sender, NameChangedEventArgs e)
        {
            // A group keyed by the old subcatchment name is renamed first, then any row that
            // drains to that subcatchment is updated.
            if (this[e.OldName] != null)
            {
                this[e.OldName].Name = e.NewName;    
            }

            foreach (LidUse ul in this)
            {
                foreach (ALidUse alu in ul.Collection)
                {
                    // The comparison ignores case, so a differently cased reference is still
                    // renamed.
                    if (alu.DrainTo.ToLower() == e.OldName.ToLower())
                    {
                        alu.DrainTo = e.NewName;
                    }
                }
            }
        }

        // 当节点名发生变化时，这里进行相应的处理
        public void OnNodeNameChanged(object sender, NameChangedEventArgs e)
        {
            foreach (LidUse ul in this)
            {
                foreach (ALidUse alu in ul.Collection)
                {
                    if (alu.DrainTo.ToLower() == e.OldName.ToLower())
                    {
                        alu.DrainTo = e.NewName;
                    }
                }
            }
        }

        // 当LidCtl名发生变化时，这里进行相应的处理
        public void OnLidCtlNameChanged(object sender, NameChangedEventArgs e)
        {
            foreach (LidUse ul in this)
            {
                foreach (ALidUse alu in ul.Collection)
                {
                    // Rows that use the renamed LID control follow the new name, so they do not
                    // point at a control that no longer exists.
                    if (alu.Process.ToLower() == e.OldName.ToLower())
                    {
                        alu.Process = e.NewName;
                    }
                }
            }
        }

        // 当子汇水区被删除时，这里进行相应的处理
        public void OnSubcatchmentRemoved(object sender, EventArgs e)
        {
            // The subcatchment's own group is removed, then rows in other groups that drained to
            // it are reset to '*' by exact name match.
            string name = ((NamedObj)sender).Name;
            Remove(name);

            // 将剩余的LIDUSE当中所有DrainTo==SubcatchmentName的，DrainTo改为*

            foreach (LidUse tmpLidUse in this)
            {
                foreach (ALidUse tmpALidUse in tmpLidUse.Collection)
                {
                    if (tmpALidUse.DrainTo == name)
                    {
                        tmpALidUse.DrainTo = "*";
                    }
                }
            }
        }

        // 当子汇水区被批量删除时，这里进行相应的处理
        public void OnSubcatchmentBatchRemoved(object sender, EventArgs e)
        {
            // Here sender is the List<string> of removed names rather than a NamedObj.
            List<string> names = (List<string>)sender;
            Remove(names);

            foreach (string name in names)
            {
                foreach (LidUse tmpLidUse in this)
                {
                    foreach (ALidUse tmpALidUse in tmpLidUse.Collection)
                    {
                        if (tmpALidUse.DrainTo == name)
                        {
                            tmpALidUse.DrainTo = "*";
                        }
                    }
                }
            }
        }

        // 当节点被删除时，这里进行相应的处理
        public void OnNodeRemoved(object sender, EventArgs e)
        {
            // 将剩余的LIDUSE当中所有DrainTo==NodeName的，DrainTo改为*

            foreach (LidUse tmpLidUse in this)
            {
                // Nodes do not key groups, so only the matching drain targets are reset.
                foreach (ALidUse tmpALidUse in tmpLidUse.Collection)
                {
                    if (tmpALidUse.DrainTo == ((NamedObj)sender).Name)
                    {
                        tmpALidUse.DrainTo = "*";
                    }
                }
            }
        }

        // 当节点被批量删除时，这里进行相应的处理
        public void OnNodeBatchRemoved(object sender, EventArgs e)
        {
            // As with subcatchment batches, sender is the list of removed node names.
            List<string> names = (List<string>)sender;

            foreach (string name in names)
            {
                foreach (LidUse tmpLidUse in this)
                {
                    foreach (ALidUse tmpALidUse in tmpLidUse.Collection)
                    {
                        if (tmpALidUse.DrainTo == name)
                        {
                            tmpALidUse.DrainTo = "*";
                        }
                    }
                }
            }
        }

        // 当LidCtl被删除时，这里进行相应的处理
        public void OnLidCtlRemoved(object sender, EventArgs e)
        {
            // 将剩余的LIDUSE当中所有process==lidctlName移除

            foreach (LidUse tmpLidUse in this)
            {
                // Every row that uses the deleted control is removed; any group left with no rows
                // is then removed as well.
                tmpLidUse.Collection.Remove(aLidUse => { return aLidUse.Process == ((NamedObj)sender).Name; });

            }

            // 若该LIDUSE下面没有project，则移除该LidUse
            Remove(lidUse => { return lidUse.Collection.Count == 0; });
        }

        public void ReadLine(string Line)
        {
            // The group is found by the line's first token; when none exists yet, a new group is
            // created from this line.
            if (this[Func.SplitLine(Line)[0]] == null)
            {
                LidUse ctl = new LidUse();
                ctl.ReadLine(Line);
                Add(ctl);
                return;
            }
            // An existing group receives this line as one more row.
            this[Func.SplitLine(Line)[0]].ReadLine(Line);
        }
        #endregion
        #region 构造函数
        public LidUses() : base(false) {
        }
        #endregion

    }

}
