/*
 * Represents dry-weather inflow per node: an ADwf is one constituent with a baseline value and up
 * to four pattern names, a Dwf groups those entries under a node name, and Dwfs keeps one Dwf per
 * node. Dwfs.ReadLine sends each line to the Dwf named in its first column, creating that Dwf the
 * first time the name appears, and Dwf.ToString writes the entries back. The Dwfs handlers follow
 * renames and removals of nodes, patterns and pollutants so that the stored names stay consistent
 * with those collections.
 */
using System;
using System.Collections.Generic;

namespace Pridetro.SWMM.SwmmObjects
{
    /// <summary>
    /// "; node 污染物     基础流量 模式... 1-4"
    /// </summary>
    public class ADwf : SwmmObj
    {
        /// <summary>
        /// Fields are stored as objects and converted in the getters; each setter goes through
        /// SetProperty.
        /// </summary>
        object _constituent = string.Empty;
        object _baseline = (double)0;

        /// <summary>
        /// Pattern names are held without surrounding quotes; an empty string means the slot has no
        /// pattern.
        /// </summary>
        object _pattern_1 = string.Empty;
        object _pattern_2 = string.Empty;
        object _pattern_3 = string.Empty;
        object _pattern_4 = string.Empty;

        public string Constituent
        {
            get => Convert.ToString(_constituent);
            set => SetProperty(ref _constituent, value);
        }

        public double Baseline
        {
            get => Convert.ToDouble(_baseline);
            set => SetProperty(ref _baseline, value);
        }

        public string Pattern_1
        {
            get => Convert.ToString(_pattern_1);
            set => SetProperty(ref _pattern_1, value);
        }

        public string Pattern_2
        {
            get => Convert.ToString(_pattern_2);
            set => SetProperty(ref _pattern_2, value);
        }

        public string Pattern_3
        {
            get => Convert.ToString(_pattern_3);
            set => SetProperty(ref _pattern_3, value);
        }

        public string Pattern_4
        {
            get => Convert.ToString(_pattern_4);
            set => SetProperty(ref _pattern_4, value);
        }
        #region 重写的方法

        /// <summary>
        /// Does nothing; Dwf.ReadLine fills ADwf through its property setters.
        /// </summary>
        internal override void ReadLine(string Line)
        {
        }

        #endregion
    }

    /// <summary>
    /// DryWeatherInflow ,DWF根据Name查找对应的对象
    /// 包含的
    /// </summary>
    public class Dwf : NamedObjWithCollection<ADwf>, IDwf
    {
        #region 原始内容处理
        #region 方法
        public override string ToString()
        {
            string Result = "";
            for (int i = 0; i < _collection.Count; i++)
            {
                string temp = "";
                // An entry with a zero baseline produces no row. An empty pattern is written as
                // two quote characters and any other is wrapped in quotes, so a pattern P1 appears
                // as "P1" padded to 16 characters.
                if (_collection[i].Baseline != 0)
                {
                    temp =
                        _name.PadRight(16) + " " +
                        _collection[i].Constituent.PadRight(16) + " " +
                        _collection[i].Baseline.ToString().PadRight(8) + " " +
                        (_collection[i].Pattern_1 == "" ?
                        DEFAULTS.DUAL_QUOTA :
                        "\"" + _collection[i].Pattern_1 + "\"").PadRight(16) + " " +
                        (_collection[i].Pattern_2 == "" ?
                        DEFAULTS.DUAL_QUOTA :
                        "\"" + _collection[i].Pattern_2 + "\"").PadRight(16) + " " +
                        (_collection[i].Pattern_3 == "" ?
                        DEFAULTS.DUAL_QUOTA :
                        "\"" + _collection[i].Pattern_3 + "\"").PadRight(16) + " " +
                        (_collection[i].Pattern_4 == "" ?
                        DEFAULTS.DUAL_QUOTA :
                        "\"" + _collection[i].Pattern_4 + "\"").PadRight(16);
                    if (i == _collection.Count - 1)
                        Result += temp;
                    else
                        Result += temp + "\r\n";
                }
            }

            return Result;
        }
        #endregion
        /// <summary>
        ///"节点名 污染物名    基础流量 模式1 模式2 模式3 模式4"
        // 点名赋给DryWeatherInflow
        /// </summary>
        /// <param name="Line"></param>
        internal override void ReadLine(string Line)
        {
            string[] Columns =Func.SplitLine(Line);//模式名称 列数
                                                    // 点名赋给DryWeatherInflow
            _name = Columns[0];
            ADwf Dwf = new ADwf();
            Dwf.Constituent=Columns[1];
            // Columns 0 to 2 (node, constituent, baseline) are required. Fewer columns throw an
            // index exception, and a non-numeric baseline makes double.Parse throw.
            Dwf.Baseline = double.Parse(Columns[2]);
            //当有模式值时，设置
            if (Columns.Length >= 4)
            {
                // Each optional column fills the next pattern slot with its quotes stripped, so N1
                // FLOW 0.5 "P1" gives baseline 0.5, Pattern_1 P1 and three empty slots. Columns
                // past the seventh are ignored.
                Dwf.Pattern_1 = Columns[3].Replace("\"","");
                if (Columns.Length >= 5)
                {
                    Dwf.Pattern_2 = Columns[4].Replace("\"", "");
                    if(Columns.Length>=6)
                    {
                        Dwf.Pattern_3 = Columns[5].Replace("\"", "");
                        if (Columns.Length >= 7)
                        {
                            Dwf.Pattern_4 = Columns[6].Replace("\"", "");
                        }
                    }
                }
            }
            // Every line adds a new entry, so a constituent repeated for the same node is stored
            // twice.
            _collection.Add(Dwf);
        }
        #endregion
    }

    /// <summary>
    /// 旱流集合，事件有两种，其一为二级别页面编辑阶段使用，
    /// 此阶段需处理一级页面两个事件
    /// 其二根据时间、文本、全局参数设置，读入对象文本阶段两个事件
    /// </summary>
    internal class Dwfs : NamedObjs<Dwf>
    {
        public Dwfs() : base(false)
        {
        }

        /// <summary>
        /// nodeName
        /// </summary>
        /// <param name="sender"> Node类型</param>
        /// <param name="e"></param>
        public void OnNodeNameChanged(object sender, NameChangedEventArgs e)
        {
            //注意替换规则，只能删除点名、不能删除别的属性
            foreach (Dwf item in this)
                if (item.Name.ToLower() == e.OldName.ToLower())
                    item.Name = e.NewName;
        }

        /// <summary>
        /// nodeName
        /// </summary>
        /// <param name="sender"> Node类型</param>
        /// <param name="e"></param>
        public void OnNodeBatchRemoved(object sender, EventArgs e)
        {
            //注意替换规则，只能删除点名、不能删除别的属性
            Remove((List<string>)sender);
        }



        /// <summary>
        /// nodeName
        /// </summary>
        /// <param name="sender"> Node类型</param>
        /// <param name="e"></param>
        public void OnNodeRemoved(object sender, EventArgs e)
        {
            // The removed node is the sender, and its name selects the Dwf to drop.
            Remove(((NamedObj)sender).Name);
        }




        public void OnPatternRemoved(object sender, EventArgs e)
        {

            // Clears every slot that holds the removed pattern's name, compared with exact case,
            // across all entries of all nodes; the entries themselves remain.
            foreach (Dwf item in this)
                foreach (ADwf item1 in item.Collection)
                {
                    // Patterns are stored without quotes (see Dwf.ReadLine), and a removed one
                    // becomes empty, which ToString writes as "".
                    if (item1.Pattern_1 == ((NamedObj)sender).Name)
                        item1.Pattern_1 = "";
                    if (item1.Pattern_2 == ((NamedObj)sender).Name)
                        item1.Pattern_2 = "";
                    if (item1.Pattern_3 == ((NamedObj)sender).Name)
                        item1.Pattern_3 = "";
                    if (item1.Pattern_4 == ((NamedObj)sender).Name)
                        item1.Pattern_4 = "";
                }
        }


        public void OnPatternNameChanged(object sender, NameChangedEventArgs e)
        {
            foreach (Dwf item in this)
                foreach (ADwf item1 in item.Collection)
                {
                    // Compares the stored, unquoted form without regard to case.
                    if (item1.Pattern_1.ToLower() == e.OldName.ToLower())
                        item1.Pattern_1 = e.NewName;
                    if (item1.Pattern_2.ToLower() == e.OldName.ToLower())
                        item1.Pattern_2 = e.NewName;
                    if (item1.Pattern_3.ToLower() == e.OldName.ToLower())
                        item1.Pattern_3 = e.NewName;
                    if (item1.Pattern_4.ToLower() == e.OldName.ToLower())
                        item1.Pattern_4 = e.NewName;
                }
        }


        public void OnPollutantNameChanged(object sender, NameChangedEventArgs e)
        {
            // Constituent names are matched ignoring case, so each entry that names the old
            // pollutant takes the new name.
            foreach (Dwf item in this)
                foreach (ADwf item1 in item.Collection)
                    if (item1.Constituent.ToLower() == e.OldName.ToLower())
                        item1.Constituent = e.NewName;
        }



        public void OnPollutantRemoved(object sender, EventArgs e)
        {
            //此时已经在pollutants中找到删除的对象，截取其名称
            foreach (Dwf item in this)
                item.Collection.Remove(delegate (ADwf aDwf) { return aDwf.Constituent == ((NamedObj)sender).Name; });
            // This runs after the pollutant's entries are removed, so a node left with no entries
            // loses its Dwf as well.
            this.Remove(delegate (Dwf dwf)
             { return dwf.Collection.Count == 0; });
        }



        public void ReadLine(string Line)
        {
            // The first column names the node. The indexer returns null for an unknown name, which
            // starts a new Dwf, and later lines for that node are appended to it.
            string NodeName= Func.SplitLine(Line)[0];
            if (this[NodeName] == null)
            {
                Dwf dwf = new Dwf();
                dwf.ReadLine(Line);
                this.Add(dwf);
            }
            else
                this[NodeName].ReadLine(Line);
        }




    }
}
