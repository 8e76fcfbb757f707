/*
 * Records where an inlet design is placed: which inlet, at which node, how many, how clogged, the
 * flow limit, the local losses and the placement. InletUsage converts one line of the inlet usage
 * section to and from these fields. InletUsages keeps them consistent with node and inlet changes:
 * renames are followed, a removed node leaves "*" in place of its name, and a removed inlet takes
 * its usages with it.
 */
using System;
using System.Collections.Generic;

namespace Pridetro.SWMM.SwmmObjects
{
    /// <summary>
    /// 雨水口使用数据对象类
    /// 属性：
    ///     Parent:父对象
    ///     Name：雨水口使用名称
    ///     Inlet:雨水口名称
    ///     Node:雨水口节点布置位置
    ///     Number:布置个数
    ///     Clogged: 被杂物堵塞的约占百分比（0%-100%）
    ///     Qmax: 雨水口的流量大于该值就会独立运行，忽略节点的变量值（用不到）
    ///     ALocal:局部损失当量（单个雨水口，均指量测各自的统计变量）
    ///     WLocal:局部损失当量（单个雨水口，已指量测各自的统计变量）
    ///     Placement:定义在连接上的雨水口布置位置。AUTOMATIC按levels指定或者inlet layer，这将会产生最大效应或者落后时间。
    ///               ON_SAG用在非连续非常规横坡上（用不到）
    ///     
    /// </summary>
    public class InletUsage : NamedObj, IInletUsage
    {


        /// <summary>
        /// Defaults are one inlet, no clogging, zero limit and losses, and AUTOMATIC placement.
        /// </summary>
        private object _inlet = "";
        private object _node = "";
        private object _number = 1;
        private object _clogged = (double)0;
        private object _qmax = (double)0;
        private object _aLocal = (double)0;
        private object _wLocal = (double)0;
        private object _placement = "AUTOMATIC";

        public string Inlet
        {
            get
            { return Convert.ToString(_inlet); }
            set
            { SetProperty(ref _inlet, value); }
        }

        public string Node
        {
            get
            { return Convert.ToString(_node); }
            set
            { SetProperty(ref _node, value); }
        }

        public int Number
        {
            get
            { return Convert.ToInt32(_number); }
            set
            { SetProperty(ref _number, value); }
        }

        public double Clogged
        {
            get
            { return Convert.ToDouble(_clogged); }
            set
            { SetProperty(ref _clogged, value); }
        }

        public double Qmax
        {
            get
            { return Convert.ToDouble(_qmax); }
            set
            { SetProperty(ref _qmax, value); }
        }

        public double ALocal
        {
            get
            { return Convert.ToDouble(_aLocal); }
            set
            { SetProperty(ref _aLocal, value); }
        }

        public double WLocal
        {
            get
            { return Convert.ToDouble(_wLocal); }
            set
            { SetProperty(ref _wLocal, value); }
        }

        public string Placement
        {
            get
            { return Convert.ToString(_placement); }
            set
            { SetProperty(ref _placement, value); }
        }


        /// <summary>
        /// 指定的行格式数据数据代入对象中。
        /// </summary>
        /// <param name="Line"></param>
        internal override void ReadLine(string Line)
        {
            // Tokens 0 to 7 are required in order: name, inlet, node, the count as an integer,
            // then clogging, flow limit and the two local loss values. A shorter line or a
            // non-numeric value throws. Token 8, the placement, is optional; without it the
            // placement keeps its current value.
            string[] splited = Func.SplitLine(Line);
            _name = splited[0];
            _inlet = splited[1];
            _node = splited[2];
            _number = int.Parse(splited[3]);
            _clogged = double.Parse(splited[4]);
            _qmax = double.Parse(splited[5]);
            _aLocal = double.Parse(splited[6]);
            _wLocal = double.Parse(splited[7]);
            if (splited.Length > 8)
            {
                _placement = splited[8];
            }
        }
        /// <summary>
        /// 获取inp文本格式。
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // AUTOMATIC is written as an empty last column, so the default placement is left
            // implicit. For example, usage U1 of inlet I1 at node J1 with the defaults writes U1,
            // I1, J1, 1, 0, 0, 0, 0 and a blank.
            return string.Format("{0, -16} {1, -16} {2, -16} {3, -8}  {4, -8}  {5, -8}  {6, -8}  {7, -8}  {8, -8}",
                _name, _inlet, _node, _number, _clogged, _qmax, _aLocal, _wLocal, _placement.ToString() == "AUTOMATIC" ? "" : _placement);
        }
    }

    internal class InletUsages : NamedObjs<InletUsage>
    {
        /// <summary>
        /// Node names are compared without regard to case.
        /// </summary>
        public void OnNodeNameChanged(object sender, NameChangedEventArgs e)
        {
            foreach (InletUsage inletUsage in this)
            {
                if (inletUsage.Node.ToLower() == e.OldName.ToLower())
                {
                    inletUsage.Node = e.NewName;
                }
            }
        }
        /// <summary>
        /// Inlet names are compared without regard to case and replaced with the new name.
        /// </summary>
        public void OnInletNameChanged(object sender, NameChangedEventArgs e)
        {
            foreach (InletUsage inletUsage in this)
            {
                if (inletUsage.Inlet.ToLower() == e.OldName.ToLower())
                {
                    inletUsage.Inlet = e.NewName;
                }
            }
        }

        /// <summary>
        /// Removal is matched on the exact node name. The usage stays, but its node becomes "*".
        /// </summary>
        public void OnNodeRemoved(object sender, EventArgs e)
        {
            foreach (InletUsage inletUsage in this)
            {
                if (inletUsage.Node == (sender as NamedObj).Name)
                {
                    inletUsage.Node = "*";
                }
            }
        }

        /// <summary>
        /// The sender is the list of removed node names, and each name is checked against every
        /// usage.
        /// </summary>
        public void OnNodeBatchRemoved(object sender, EventArgs e)
        {
            List<string> list = sender as List<string>;
            // Nodes in the list are set to "*" on the usages, as a single removal does.
            foreach (string str in list)
            {
                foreach (InletUsage inletUsage in this)
                {
                    if (inletUsage.Node == str)
                    {
                        inletUsage.Node = "*";
                    }
                }
            }
        }

        /// <summary>
        /// Unlike a node removal, removing an inlet deletes every usage that names it exactly.
        /// </summary>
        public void OnInletRemoved(object sender, EventArgs e)
        {
            Remove(inletUsage => inletUsage.Inlet == (sender as NamedObj).Name);
        }

        /// <summary>
        /// 将Line中的数据代入到对象中。
        /// </summary>
        /// <param name="Line"></param>
        public void ReadLine(string Line)
        {
            // Each line becomes a new usage, so repeated lines add separate entries.
            InletUsage item = new InletUsage();
            item.ReadLine(Line);
            this.Add(item);
        }

        public InletUsages() : base(true)
        {
        }
    }
}
