/*
 * Models a flow divider node: besides the node fields, it keeps the diverted link, a divider type
 * and the parameters that type needs. ReadLine reads a split line whose columns after the fourth
 * depend on the type, and ToString writes the same layout back, so the two switches must stay
 * aligned column for column. Dividers holds all dividers and rewrites or resets their curve
 * reference when a curve is renamed or removed.
 */
using System;

namespace Pridetro.SWMM.SwmmObjects
{
    public class Divider : Node, IDivider
    {
        /// <summary>
        /// All fields are stored as objects and converted in the getters. ToString writes them
        /// through their own ToString, so doubles come out in the current culture's number format.
        /// </summary>
        private object _maxDepth = (double)0;
        private object _initDepth = (double)0;
        private object _surDepth = (double)0;
        private object _aponded = (double)0;
        /// <summary>
        /// Starts as * until ReadLine or the setter assigns a link.
        /// </summary>
        private object _divertLink = "*";

        private object _type = string.Empty;
        /// <summary>
        /// For any given type, only one of the type-specific groups below is read and written: the
        /// cutoff flow, the curve name, or the three weir values. The other groups keep whatever
        /// they held.
        /// </summary>
        private object _cd_CutFlow = (double)0;
        /// <summary>
        /// Curve name for the TABULAR type. * stands for no curve; it is the starting value and
        /// also the value Dividers.OnCurveRemoved restores.
        /// </summary>
        private object _td_CN = "*";
        private object _wd_MinFlow = (double)0;
        private object _wd_MaxDep = (double)0;
        private object _wd_Coef = (double)0;

        /// <summary>
        /// 节点：最大深度
        /// </summary>
        public double MaxDepth
        {
            get => Convert.ToDouble(_maxDepth);
            set => SetProperty(ref _maxDepth, "MaxDepth", value);
        }
        /// <summary>
        /// 节点：初始深度
        /// </summary>
        public double InitDepth
        {
            get => Convert.ToDouble(_initDepth);
            set => SetProperty(ref _initDepth, "InitDepth", value);
        }
        /// <summary>
        /// 节点：可被淹没的深度
        /// </summary>
        public double SurDepth
        {
            get => Convert.ToDouble(_surDepth);
            set => SetProperty(ref _surDepth, "SurDepth", value);
        }
        /// <summary>
        /// 节点：淹没后最大面积
        /// </summary>
        public double Aponded
        {
            get => Convert.ToDouble(_aponded);
            set => SetProperty(ref _aponded, "Aponded", value);
        }
        /// <summary>
        ///DivertLink
        /// </summary>
        public string DivertLink
        {
            get => Convert.ToString(_divertLink);
            set => SetProperty(ref _divertLink, "DivertLink", value);
        }

        ///DividerType 即hydraulic control device
        public string Type
        {
            get => Convert.ToString(_type);
            set => SetProperty(ref _type, "Type", value);
        }
        /// <summary>
        /// cutoff 标准溢出流量（Q）
        /// tablular类型时为 空字符串
        /// </summary>
        public double CD_CutFlow
        {
            get => Convert.ToDouble(_cd_CutFlow);
            set => SetProperty(ref _cd_CutFlow, "CD_CutFlow", value);
        }
        /// <summary>
        /// tablular 类型 表格名称
        /// cutoff/weir/overflow类型时为Quadmark（*）
        /// </summary>
        public string TD_CN
        {
            get => Convert.ToString(_td_CN);
            set => SetProperty(ref _td_CN, "TD_CN", value);
        }
        /// <summary>
        /// weir tablular, 最小溢出流量 
        /// </summary>
        public double WD_MinFlow
        {
            get => Convert.ToDouble(_wd_MinFlow);
            set => SetProperty(ref _wd_MinFlow, "WD_MinFlow", value);
        }
        /// <summary>
        /// WD_MaxDep 
        /// </summary>
        public double WD_MaxDep
        {
            get => Convert.ToDouble(_wd_MaxDep);
            set => SetProperty(ref _wd_MaxDep, "WD_MaxDep", value);
        }
        /// <summary>
        /// WD_Coef 溢出系数
        /// </summary>
        public double WD_Coef
        {
            get => Convert.ToDouble(_wd_Coef);
            set => SetProperty(ref _wd_Coef, "WD_Coef", value);
        }


        #region 重写的方法
        public override string ToString()
        {
            string result = "";
            if (_descrip.ToString().Trim() != "")
                result = StdStrForDescription(_descrip.ToString()) + "\r\n";
            // The as cast gives null for a non-string value and the match is case-sensitive. A
            // type that matches none of the four keywords therefore adds no data row, and only the
            // description, if any, is returned.
            switch (_type as string)
            {
                case SwmmObjects.DEFAULTS.DIVIDER_TYPE_CUTOFF:
                    //Name Elevation DivertedLink DividerType Qmin hDmax hInit hSur hApond
                    result +=
                        _name.PadRight(16) + " " +
                        _invertElev.ToString().PadRight(8) + " " +
                        _divertLink.ToString().PadRight(16) + " " +
                        _type.ToString().PadRight(16) + " " +
                        _cd_CutFlow.ToString().PadRight(8) + " " +
                        _maxDepth.ToString().PadRight(8) + " " +
                        _initDepth.ToString().PadRight(8) + " " +
                        _surDepth.ToString().PadRight(8) + " " +
                        _aponded.ToString();
                    break;
                // TABULAR pads the curve name to 16 characters where CUTOFF pads its flow to 8, so
                // the two rows differ in width as well as in content.
                case SwmmObjects.DEFAULTS.DIVIDER_TYPE_TABULAR:
                    //Name Elevation DivertedLink DividerType DividerCurve hDmax hInit hSur hApond 
                    result +=
                        _name.PadRight(16) + " " +
                        _invertElev.ToString().PadRight(8) + " " +
                        _divertLink.ToString().PadRight(16) + " " +
                        _type.ToString().PadRight(16) + " " +
                        _td_CN.ToString().PadRight(16) + " " +
                        _maxDepth.ToString().PadRight(8) + " " +
                        _initDepth.ToString().PadRight(8) + " " +
                        _surDepth.ToString().PadRight(8) + " " +
                        _aponded.ToString();
                    break;
                // The weir layout is the longest: its minimum flow, maximum depth and coefficient
                // come ahead of the four node depths.
                case SwmmObjects.DEFAULTS.DIVIDER_TYPE_WEIR:
                    //Name Elevation DivertedLink DividerType Qmin hDmax Cd hMax hInit hSur hApond 
                    result +=
                        _name.PadRight(16) + " " +
                        _invertElev.ToString().PadRight(8) + " " +
                        _divertLink.ToString().PadRight(16) + " " +
                        _type.ToString().PadRight(16) + " " +
                        _wd_MinFlow.ToString().PadRight(8) + " " +
                        _wd_MaxDep.ToString().PadRight(8) + " " +
                        _wd_Coef.ToString().PadRight(8) + " " +
                        _maxDepth.ToString().PadRight(8) + " " +
                        _initDepth.ToString().PadRight(8) + " " +
                        _surDepth.ToString().PadRight(8) + " " +
                        _aponded.ToString();
                    break;
                case SwmmObjects.DEFAULTS.DIVIDER_TYPE_OVERFLOW:
                    //Name Elevation DivertedLink DividerType hDmax hInit hSur hApond
                    result +=
                        _name.PadRight(16) + " " +
                        _invertElev.ToString().PadRight(8) + " " +
                        _divertLink.ToString().PadRight(16) + " " +
                        _type.ToString().PadRight(16) + " " +
                        _maxDepth.ToString().PadRight(8) + " " +
                        _initDepth.ToString().PadRight(8) + " " +
                        _surDepth.ToString().PadRight(8) + " " +
                        _aponded.ToString();
                    break;
            }

            return result;
        }

        internal override void ReadLine(string Line)//节点重新设置，名称，高程，转向链的号
        {
            //Name Elevation DivertedLink DividerType 
            //QmaxDivider hMaxDivider hInitDepth hSurDepth hAponded
            string[] Columns = Func.SplitLine(Line);
            // Columns 0 to 3 are common to every type: name, invert elevation, diverted link and
            // type. A line with fewer columns than its type needs throws an index exception, and a
            // non-numeric value makes double.Parse throw; in either case the fields read before
            // the failure have already changed.
            _name = Columns[0];
            _invertElev = double.Parse(Columns[1]);
            _divertLink = Columns[2];
            _type = Columns[3];
            // An unrecognised type is kept as read, but it sets none of the depth fields, which
            // keep their earlier values.
            switch (_type as string)
            {
                // For example, D1 10 C2 CUTOFF 0.5 3 0 0 0 gives elevation 10, link C2, cutoff
                // flow 0.5, maximum depth 3, and zero initial, surcharge and ponded values.
                case SwmmObjects.DEFAULTS.DIVIDER_TYPE_CUTOFF:
                    _cd_CutFlow = double.Parse(Columns[4]);
                    _maxDepth = double.Parse(Columns[5]);
                    _initDepth = double.Parse(Columns[6]);
                    _surDepth = double.Parse(Columns[7]);
                    _aponded = double.Parse(Columns[8]);
                    break;
                case SwmmObjects.DEFAULTS.DIVIDER_TYPE_TABULAR:
                    _td_CN = Columns[4];
                    _maxDepth = double.Parse(Columns[5]);
                    _initDepth = double.Parse(Columns[6]);
                    _surDepth = double.Parse(Columns[7]);
                    _aponded = double.Parse(Columns[8]);
                    break;
                // Weir needs eleven columns: indexes 4 to 6 hold the weir values, so the node
                // depths move to indexes 7 to 10.
                case SwmmObjects.DEFAULTS.DIVIDER_TYPE_WEIR:
                    _wd_MinFlow = double.Parse(Columns[4]);
                    _wd_MaxDep = double.Parse(Columns[5]);
                    _wd_Coef = double.Parse(Columns[6]);
                    _maxDepth = double.Parse(Columns[7]);
                    _initDepth = double.Parse(Columns[8]);
                    _surDepth = double.Parse(Columns[9]);
                    _aponded = double.Parse(Columns[10]);
                    break;
                // Overflow has no type-specific values, so the node depths start right at index 4
                // and the line needs eight columns.
                case SwmmObjects.DEFAULTS.DIVIDER_TYPE_OVERFLOW:
                    _maxDepth = double.Parse(Columns[4]);
                    _initDepth = double.Parse(Columns[5]);
                    _surDepth = double.Parse(Columns[6]);
                    _aponded = double.Parse(Columns[7]);
                    break;
            }
        }
        #endregion
    }

    /// <summary>
    /// 分流井集
    /// 包含分流井的重载事件
    /// </summary>
    internal class Dividers : Nodes<Divider>
    {
        public Dividers(INameControl NameControl) : base(NameControl)
        {

        }
        public void OnCurveNameChanged(object sender, NameChangedEventArgs e)
        {
            foreach (Divider item in this)
            {
                // Curve names are compared ignoring case, and every divider whose TD_CN holds the
                // old name is repointed, whatever its type.
                if (item.TD_CN.ToLower() == e.OldName.ToLower())
                    item.TD_CN = e.NewName;
            }
        }

        public void OnCurveRemoved(object sender, EventArgs e)
        {
            foreach (Divider item in this)
            {
                // The removed curve arrives as the sender, and references to it fall back to *.
                if (item.TD_CN.ToLower() == ((NamedObj)sender).Name.ToLower())
                    item.TD_CN = "*";
            }
        }
    }
}
