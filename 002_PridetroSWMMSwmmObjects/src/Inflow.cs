/*
 * Models the external inflows at nodes. AInflow is one time series or baseline entry for one
 * constituent, Inflow groups every entry for one node and writes them as consecutive lines, and
 * Inflows holds one Inflow per node. Inflows.ReadLine sends each line to the existing record for
 * its node or starts a new one. Its handlers keep the entries in step when nodes, patterns, time
 * series or pollutants are renamed or removed.
 */
using System;
using System.Collections.Generic;

namespace Pridetro.SWMM.SwmmObjects
{
    public class AInflow : SwmmObj
    {

        private object _constituent = string.Empty;//“FLOW”表示流量，指定的水质指标。
        private object _timeSerie = string.Empty; //时间规则，FLOW 为二维规则变量，各类水质指标，三类选择根据需要给出。
        private object _type = string.Empty;
        private object _mFactor = 1.0;//流量的搓数量单位
        private object _sFactor = 1.0;//时间序列的缩放系数。
        private object _baseLine = 0.0; //常规流量；两个缩放系数的基线.
        private object _pattern = string.Empty;

        public AInflow()
        {

        }

        public string Constituent
        {
            get
            { return Convert.ToString(_constituent); }
            set
            { SetProperty(ref _constituent, value); }
        }
        public string TimeSerie
        {
            get
            { return Convert.ToString(_timeSerie); }
            set
            { SetProperty(ref _timeSerie, value); }
        }
        public string Type
        {
            get
            { return Convert.ToString(_type); }
            set
            { SetProperty(ref _type, value); }
        }
        public double MFactor
        {
            get
            { return Convert.ToDouble(_mFactor); }
            set
            { SetProperty(ref _mFactor, value); }
        }
        public double SFactor
        {
            get
            { return Convert.ToDouble(_sFactor); }
            set
            { SetProperty(ref _sFactor, value); }
        }
        public double BaseLine
        {
            get
            { return Convert.ToDouble(_baseLine); }
            set
            { SetProperty(ref _baseLine, value); }
        }
        public string Pattern
        {
            get
            { return Convert.ToString(_pattern); }
            set
            { SetProperty(ref _pattern, value); }

        }

        /// <summary>
        /// Does nothing; Inflow.ReadLine fills the entries through the property setters.
        /// </summary>
        internal override void ReadLine(string Line)
        {
            return;
        }
    }
    /// <summary>
    /// The record name is the node name. Entries are kept in _collection in the order their lines
    /// were read.
    /// </summary>
    public class Inflow : NamedObjWithCollection<AInflow>, IInflow
    {
        internal override void ReadLine(string Line)
        {
            string[] lStr = Func.SplitLine(Line);
            // Only the first line sets the name; later lines for the same node just add entries.
            if (_name == string.Empty)
            {
                _name = lStr[0];
            }
            // Tokens are node, constituent, series, type, MFactor and SFactor. Quotes are stripped
            // from the series and pattern names.
            AInflow aInflow = new AInflow()
            {
                Constituent = lStr[1],
                TimeSerie = lStr[2].Replace("\"", ""),
                Type = lStr[3],
                MFactor = double.Parse(lStr[4]),
                SFactor = double.Parse(lStr[5])
            };
            // Seven tokens add a baseline, and eight add a baseline and a pattern. Any other
            // length keeps baseline 0 and an empty pattern.
            if (lStr.Length == 7)
            {
                aInflow.BaseLine = double.Parse(lStr[6]);
            }
            if (lStr.Length == 8)
            {
                aInflow.BaseLine = double.Parse(lStr[6]);
                aInflow.Pattern = lStr[7].Replace("\"", "");
            }
            // Every line adds a new entry, so two lines for the same constituent give two entries.
            _collection.Add(aInflow);
        }

        /// <summary>
        /// Builds one line per written entry, joined by CR LF. For example, node J1 with
        /// constituent FLOW, series TS1, type FLOW and factors 1 and 1 gives J1, FLOW, "TS1", FLOW,
        /// 1 and 1 in padded columns. An empty series is written as a pair of quotes.
        /// </summary>
        public override string ToString()
        {
            string str = "";
            for (int i = 0; i < _collection.Count; i++)
            {
                string temp = "";
                // A line is written unless its series is empty and its baseline is 0.
                if (_collection[i].TimeSerie != "" || _collection[i].BaseLine != 0)
                {
                    temp += _name.PadRight(16) + " "
                        + _collection[i].Constituent.PadRight(16) + " "
                        + (_collection[i].TimeSerie == "" ? "\"\"" : "\"" + _collection[i].TimeSerie + "\"").PadRight(16) + " "
                        + _collection[i].Type.PadRight(16) + " "
                        + _collection[i].MFactor.ToString().PadRight(8) + " " + _collection[i].SFactor.ToString().PadRight(8);
                    // Baseline and pattern are appended only when the baseline is non-zero, so a
                    // pattern with a zero baseline is not written.
                    if (_collection[i].BaseLine != 0)
                    {
                        temp += " " + _collection[i].BaseLine.ToString().PadRight(8) + " " + _collection[i].Pattern.PadRight(16);
                    }
                    // The break goes after every entry but the last, so a single entry yields a
                    // single line with no terminator.
                    if (i == _collection.Count - 1)
                    {
                        str += temp;
                    }
                    else
                    {
                        str += temp + "\r\n";
                    }
                }
            }
            return str;
        }
    }

    /// <summary>
    /// 节点流量集合类
    /// </summary>
    internal class Inflows : NamedObjs<Inflow>
    {
        public Inflows() : base(false)
        {
        }

        /// <summary>
        /// 修改节点入流对象对应节点名称
        /// </summary>
        /// <param name="sender">节点对象</param>
        /// <param name="e"></param>
        public void OnNodeNameChanged(object sender, NameChangedEventArgs e)
        {
            // Matches the node name without regard to case and renames the record.
            foreach (Inflow inflow in this)
            {
                if (inflow.Name.ToLower() == e.OldName.ToLower())
                {
                    inflow.Name = e.NewName;
                }
            }
        }
        /// <summary>
        /// 移除节点入流对象中对应节点名称
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnNodeRemoved(object sender, EventArgs e)
        {
            // Removes the inflow record named after the removed node, which is passed as the
            // sender.
            Remove((sender as NamedObj).Name);
        }
        public void OnNodeBatchRemoved(object sender, EventArgs e)
        {
            // The sender is the list of removed node names.
            Remove(sender as List<string>);
        }
        /// <summary>
        /// 修改入流对象中的时间模式名称
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnPatternNameChanged(object sender, NameChangedEventArgs e)
        {
            foreach (Inflow inflow in this)
            {
                foreach (AInflow aInflow in inflow.Collection)
                {
                    // The pattern is stored without quotes and compared without regard to case.
                    if (aInflow.Pattern.ToLower() == e.OldName.ToLower())
                    {
                        aInflow.Pattern = e.NewName;
                    }
                }
            }
        }
        /// <summary>
        /// 时间模式删除时清空对应入流的时间模式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnPatternRemoved(object sender, EventArgs e)
        {
            // Clears the pattern on entries whose pattern equals the removed pattern's name
            // exactly, with case counted.
            foreach (Inflow inflow in this)
            {
                foreach (AInflow aInflow in inflow.Collection)
                {
                    if (aInflow.Pattern == (sender as NamedObj).Name)
                    {
                        aInflow.Pattern = "";
                    }
                }
            }
        }
        /// <summary>
        /// 修改雨水流量边界条件中时间序列名称
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnTimeSerieNameChanged(object sender, NameChangedEventArgs e)
        {
            foreach (Inflow inflow in this)
            {
                foreach (AInflow aInflow in inflow.Collection)
                {
                    // Series names are compared without regard to case. The stored name has no
                    // quotes because ReadLine strips them.
                    if (aInflow.TimeSerie.ToLower() == e.OldName.ToLower())
                    {
                        aInflow.TimeSerie = e.NewName;
                    }
                }
            }
        }
        /// <summary>
        /// 移除雨水流量边界条件对应的时间序列名称
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnTimeSerieRemoved(object sender, EventArgs e)
        {
            // Clears the series on entries that name the removed series exactly. An entry left
            // with an empty series and a zero baseline is then skipped by ToString.
            foreach (Inflow inflow in this)
            {
                foreach (AInflow aInflow in inflow.Collection)
                {
                    if (aInflow.TimeSerie == (sender as NamedObj).Name)
                    {
                        aInflow.TimeSerie = "";
                    }
                }
            }
        }
        /// <summary>
        /// 修改入流对象中对应的污染物名称
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnPollutantNameChanged(object sender, NameChangedEventArgs e)
        {
            // Renames the constituent on each entry of each node, ignoring case.
            foreach (Inflow inflow in this)
            {
                foreach (AInflow aInflow in inflow.Collection)
                {
                    if (aInflow.Constituent.ToLower() == e.OldName.ToLower())
                    {
                        aInflow.Constituent = e.NewName;
                    }
                }
            }
        }
        /// <summary>
        /// 移除污染物流量边界条件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnPollutantRemoved(object sender, EventArgs e)
        {
            // Drops the entries for the removed pollutant from every node, then removes any node
            // record left with no entries.
            foreach (Inflow inflow in this)
            {
                inflow.Collection.Remove(aInflow => aInflow.Constituent == (sender as NamedObj).Name);
            }
            Remove(inflow => inflow.Collection.Count == 0);
        }

        /// <summary>
        /// 读取Line中的入流信息。
        /// </summary>
        /// <param name="Line"></param>
        public void ReadLine(string Line)
        {
            // Token 0 is the node name. A null from the indexer means no record exists for that
            // node yet.
            string[] lStr = Func.SplitLine(Line);
            if (this[lStr[0]] == null)
            {
                Inflow item = new Inflow();
                item.ReadLine(Line);
                this.Add(item);
            }
            else
            {
                // A later line for a known node adds another entry to that node's record.
                this[lStr[0]].ReadLine(Line);
            }
        }
    }
}
